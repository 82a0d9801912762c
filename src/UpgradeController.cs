/*
 * Runs a truck selection and purchase screen. Start sizes the GUI textures and texts from the
 * screen size, slides several of them in with iTween, moves the camera to the first truck and
 * fills the status labels. On each left click, Update raycasts from the camera. A hit on a truck
 * collider either selects that truck and loads a scene, or buys it by deducting coins and saving
 * to PlayerPrefs. The next and back buttons step indx through the five slots, pan the camera and
 * refresh the labels. The shared state is indx, savedtruck, GameController.COINSCOLLECTED and
 * Upgrade.truckNo.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class UpgradeController : MonoBehaviour {

	/// <summary>
	/// Camera x target for each slot. Slot indx 0..4 shows truck number indx+1, so these five
	/// entries set the range that the clamps in Update keep indx within.
	/// </summary>
	private	List<float> xpositions=new List<float>{-243.55f,-253.46f,-264.13f,-275.0219f,-285.3843f};
	private int indx;
	public Camera cam;
	
	GUITexture title=null;
	GUITexture homebtn=null;
	GUITexture backbtn=null;
	GUITexture nextbtn=null;
	GUITexture store_btn=null;
	int SCREEN_WIDTH=0;
	int SCREEN_HEIGHT=0;

	/// <summary>
	/// Prices in coins, compared with GameController.COINSCOLLECTED. Truck 1 has no price and is
	/// always selectable.
	/// </summary>
	int truck2cost=40000;
	int truck3cost=80000;
	int truck4cost=300000;
	int truck5cost=650000;

	GUITexture truckcostbg;
	GUITexture moneybg;
	GUITexture selectbuttonbg;
	GUITexture selectbuttonbg2;
	public GUIText truckcostdisplay;
	public GUIText availablemoneydisplay;
	public GUIText statusdisplay;
	GUIText statusbutton;
	GUIText statusbutton2;


	RaycastHit rayinfo;
	Ray ray;

	/// <summary>
	/// Highest truck number bought, loaded from "SAVEDTRUCK". GetInt returns 0 when the key is
	/// absent. Ownership is tested as savedtruck &gt;= n, so buying truck 4 also makes trucks 2 and
	/// 3 count as owned.
	/// </summary>
	int savedtruck=0;

	GUITexture loadingpage=null;
	GUITexture freecashbtn=null;
	GUITexture buycashbtn=null;
	GUITexture moneybag=null;
	GUIText coins=null;

	// Use this for initialization
	void Start () {
		// Full-screen loading overlay, kept hidden until a scene load starts.
		loadingpage=GameObject.Find("loading").guiTexture;
		loadingpage.pixelInset=new Rect(0,0,Screen.width,Screen.height);
		loadingpage.transform.position=new Vector3(0.0f,0.0f,100.0f);
		loadingpage.gameObject.SetActive(false);

		savedtruck=PlayerPrefs.GetInt("SAVEDTRUCK");
		indx=0;
		SCREEN_WIDTH=Screen.width;
		SCREEN_HEIGHT=Screen.height;

		nextbtn=GameObject.Find("farward_texture").guiTexture;
		// Sizes come from screen width so the buttons scale with resolution. The position is in
		// viewport units from 0 to 1.
		nextbtn.pixelInset= new Rect(0,0,SCREEN_WIDTH*0.07f,SCREEN_WIDTH*0.07f);
		nextbtn.transform.position=new Vector3(0.9f,0.35f,0.6f);


		backbtn=GameObject.Find("back_texture").guiTexture;
		backbtn.pixelInset= new Rect(0,0,SCREEN_WIDTH*0.07f,SCREEN_WIDTH*0.07f);
		backbtn.transform.position=new Vector3(0.04f,0.35f,0.6f);
		
		homebtn=GameObject.Find("homebtn_texture").guiTexture;
		homebtn.pixelInset= new Rect(0,0,SCREEN_WIDTH*0.105f,SCREEN_WIDTH*0.11f);
		// Starts off screen at x = -1.5 and, after a 0.5 s delay, eases in to x = 0.01 over one
		// second.
		homebtn.transform.position=new Vector3(-1.5f,0.0f,0.6f);
		iTween.MoveTo (homebtn.gameObject, iTween.Hash ("x", 0.01f, "time", 1.0f,"delay",0.5f,"easeType",iTween.EaseType.easeOutBack));
		
		store_btn=GameObject.Find("store_texture").guiTexture;
		store_btn.pixelInset= new Rect(0,0,SCREEN_WIDTH*0.12f,SCREEN_WIDTH*0.11f);
		store_btn.transform.position=new Vector3(1.5f,0.005f,0.6f);
		iTween.MoveTo (store_btn.gameObject, iTween.Hash ("x", 0.87f, "time", 1.0f,"delay",0.5f,"easeType",iTween.EaseType.easeOutBack));
		store_btn.gameObject.SetActive(false);




		indx=0;
		// Pans to slot 0 and sets y and z once. Later pans in Update tween only x, so these y and
		// z values persist.
		iTween.MoveTo(cam.gameObject,iTween.Hash("x",xpositions[indx],"y",cam.transform.position.y,"z",24.03f,"time",1));


		selectbuttonbg=GameObject.Find("selectbuttonbg").guiTexture;
		// The background starts below the screen at y = -0.14 and slides up to 0 after half a
		// second.
		selectbuttonbg.pixelInset=new Rect(0,0,SCREEN_HEIGHT*0.35f,SCREEN_HEIGHT*0.10f);
		selectbuttonbg.transform.position=new Vector3(0.55f,-0.14f,5.0f);
		iTween.MoveTo(selectbuttonbg.gameObject,iTween.Hash("y",0.00f,"time",0.5f,"delay",0.5f));


		selectbuttonbg2=GameObject.Find("selectbuttonbg2").guiTexture;
		selectbuttonbg2.pixelInset=new Rect(0,0,SCREEN_HEIGHT*0.35f,SCREEN_HEIGHT*0.10f);
		selectbuttonbg2.transform.position=new Vector3(0.27f,-0.14f,5.0f);
		iTween.MoveTo(selectbuttonbg2.gameObject,iTween.Hash("y",0.00f,"time",0.5f,"delay",0.5f));




		statusbutton=GameObject.Find("statusbutton").guiText;
		// Font size is 4% of screen height, rounded up. For example, 720 px gives 28.8, which
		// becomes 29.
		statusbutton.fontSize=Mathf.CeilToInt(SCREEN_HEIGHT*0.04f);
		statusbutton.transform.position=new Vector3(0.65f,-0.14f,10f);
		iTween.MoveTo(statusbutton.gameObject,iTween.Hash("y",0.05f,"time",0.5f,"delay",0.5f));

		statusbutton2=GameObject.Find("statusbutton2").guiText;
		statusbutton2.fontSize=Mathf.CeilToInt(SCREEN_HEIGHT*0.04f);
		statusbutton2.transform.position=new Vector3(0.73f,-0.14f,10f);
		iTween.MoveTo(statusbutton2.gameObject,iTween.Hash("y",0.54f,"time",0.5f,"delay",0.5f));



		statusbutton.text="AVAILABLE";

		// Needs statusbutton and statusbutton2 to be found first, because it writes both.
		checkAndUpdateStatus(0);




		freecashbtn=GameObject.Find("freecashbtn").guiTexture;
		freecashbtn.pixelInset=new Rect(0,0,SCREEN_WIDTH*0.11f,SCREEN_WIDTH*0.04f);
		freecashbtn.transform.position=new Vector3(0.01f,0.91f,0.7f);
		
		buycashbtn=GameObject.Find("buycashbtn").guiTexture;
		buycashbtn.pixelInset=new Rect(0,0,SCREEN_WIDTH*0.11f,SCREEN_WIDTH*0.04f);
		buycashbtn.transform.position=new Vector3(0.88f,0.86f,0.7f);
		
		moneybag=GameObject.Find("moneybag").guiTexture;
		moneybag.pixelInset=new Rect(0,0,SCREEN_WIDTH*0.05f,SCREEN_WIDTH*0.05f);
		moneybag.transform.position=new Vector3(0.945f,0.91f,2.7f);
		
		coins=GameObject.Find("Coins").guiText;
		coins.fontSize=Mathf.CeilToInt(SCREEN_HEIGHT*0.04f);
		coins.transform.position=new Vector3(0.95f,0.985f,3.0f);
		// Loads the saved coin total into the static field, so purchase checks in Update and
		// checkAndUpdateStatus use it.
		GameController.COINSCOLLECTED=PlayerPrefs.GetInt("PLAYERMONEY");
		coins.text=GameController.COINSCOLLECTED.ToString();

		Invoke("showAdd",1.0f);
	}

	void showAdd()
	{
	}


	/// <summary>
	/// For slot index 0..4, statusbutton2 gets the price and statusbutton gets the state, in the
	/// priority SELECTED, AVAILABLE, BUY, LOCKED. For example, index 2 with savedtruck 1 and 90000
	/// coins gives "$ 80000" and "BUY". Any other index changes nothing.
	/// </summary>
	void checkAndUpdateStatus(int index)
	{
		if(index==0)
		{
			statusbutton.text="AVAILABLE";
			if(Upgrade.truckNo==1)
				statusbutton.text="SELECTED";
			statusbutton2.text="FREE";
		}
		if(index==1)
		{
			statusbutton2.text="$ "+truck2cost;
			if(Upgrade.truckNo==2)
				statusbutton.text="SELECTED";	
			else if(savedtruck>=2)
				statusbutton.text="AVAILABLE";
			else if(GameController.COINSCOLLECTED>=truck2cost)
				statusbutton.text="BUY";
			else
				statusbutton.text="LOCKED";
		}
		if(index==2)
		{
			statusbutton2.text="$ "+truck3cost;
			if(Upgrade.truckNo==3)
				statusbutton.text="SELECTED";
			else if(savedtruck>=3)
				statusbutton.text="AVAILABLE";
			else  if(GameController.COINSCOLLECTED>=truck3cost)
				statusbutton.text="BUY";
			else
				statusbutton.text="LOCKED";
		}
		if(index==3)
		{
			statusbutton2.text="$ "+truck4cost;
			if(Upgrade.truckNo==4)
				statusbutton.text="SELECTED";
			else if(savedtruck>=4)
				statusbutton.text="AVAILABLE";
			else  if(GameController.COINSCOLLECTED>=truck4cost)
				statusbutton.text="BUY";
			else
				statusbutton.text="LOCKED";
		}
		if(index==4)
		{
			statusbutton2.text="$ "+truck5cost;
			if(Upgrade.truckNo==5)
				statusbutton.text="SELECTED";
			else if(savedtruck>=5)
				statusbutton.text="AVAILABLE";
			else if(GameController.COINSCOLLECTED>=truck5cost)
				statusbutton.text="BUY";
			else
				statusbutton.text="LOCKED";
		}


	}


	/// <summary>
	/// On level 1, the first call in a session sets the static helprun flag and loads the "help"
	/// scene with the overlay shown, then returns true so the caller skips loading the level. Every
	/// other case returns false and does nothing.
	/// </summary>
	bool helpRunCheck()
	{
		bool helpRun=false;
		if (GameController.currentLevel==1 && !GameController.helprun) {
			GameController.helprun=true;
			helpRun=true;
			loadingpage.gameObject.SetActive(true);
			Application.LoadLevel("help");		
		}
		return helpRun;
	}


	// Update is called once per frame
	void Update () {


		// The ray comes from the camera through the click point and only reaches 10 units, so
		// trucks must lie within that distance to be hit.
		if (Input.GetMouseButtonDown(0)) {

			//raycasting
			ray=cam.ScreenPointToRay(Input.mousePosition);

			if(Physics.Raycast(ray,out rayinfo,10.0f))
			{
				//select truck
				if(rayinfo.collider.name=="Truck_1")
				{
					// Truck 1 needs no ownership check; a click selects it and loads straight
					// away.
					Upgrade.truckNo=1;
					statusbutton.text="SELECTED";
					if(!helpRunCheck())
					{
						loadingpage.gameObject.SetActive(true);
						Application.LoadLevel("level"+GameController.currentLevel);					
					}
				}

				if(rayinfo.collider.name=="Truck_2")
				{
					// An owned truck is selected and the level, or help, loads. An unowned but
					// affordable truck is only bought, with no selection or load, so a second
					// click is needed to select it. Otherwise the click does nothing.
					if(savedtruck>=2){

						Upgrade.truckNo=2;
						statusbutton.text="SELECTED";
						if(!helpRunCheck())
						{
							loadingpage.gameObject.SetActive(true);
							Application.LoadLevel("level"+GameController.currentLevel);					
						}
					}
					else if(GameController.COINSCOLLECTED>=truck2cost)	
					{
						statusbutton.text="PURCHASED";
						// Money and ownership are saved at once, and the coin label is refreshed.
						// For example, 100000 coins minus 40000 leaves 60000, and SAVEDTRUCK
						// becomes 2.
						GameController.COINSCOLLECTED-=truck2cost;
						PlayerPrefs.SetInt("PLAYERMONEY",GameController.COINSCOLLECTED);
						coins.text=GameController.COINSCOLLECTED.ToString();
						PlayerPrefs.SetInt("SAVEDTRUCK",2);
						savedtruck=2;
					}
				}

				if(rayinfo.collider.name=="Truck_3")
				{
					if(savedtruck>=3){

						Upgrade.truckNo=3;
						statusbutton.text="SELECTED";
						if(!helpRunCheck())
						{
							loadingpage.gameObject.SetActive(true);
							Application.LoadLevel("level"+GameController.currentLevel);					
						}
					}
					else if(GameController.COINSCOLLECTED>=truck3cost)	
					{
						statusbutton.text="PURCHASED";
						GameController.COINSCOLLECTED-=truck3cost;
						PlayerPrefs.SetInt("PLAYERMONEY",GameController.COINSCOLLECTED);
						coins.text=GameController.COINSCOLLECTED.ToString();
						PlayerPrefs.SetInt("SAVEDTRUCK",3);
						savedtruck=3;
					}
				}

				if(rayinfo.collider.name=="Truck_4")
				{
					if(savedtruck>=4){
						Upgrade.truckNo=4;
						statusbutton.text="SELECTED";
						if(!helpRunCheck())
						{
							loadingpage.gameObject.SetActive(true);
							Application.LoadLevel("level"+GameController.currentLevel);					
						}
					}
					else if(GameController.COINSCOLLECTED>=truck4cost)	
					{
						statusbutton.text="PURCHASED";
						GameController.COINSCOLLECTED-=truck4cost;
						PlayerPrefs.SetInt("PLAYERMONEY",GameController.COINSCOLLECTED);
						coins.text=GameController.COINSCOLLECTED.ToString();
						PlayerPrefs.SetInt("SAVEDTRUCK",4);
						savedtruck=4;
					}
				}

				if(rayinfo.collider.name=="Truck_5")
				{
					if(savedtruck>=5) {
					
						Upgrade.truckNo=5;
						statusbutton.text="SELECTED";

						if(!helpRunCheck())
						{
							loadingpage.gameObject.SetActive(true);
							Application.LoadLevel("level"+GameController.currentLevel);					
						}
					}
					else if(GameController.COINSCOLLECTED>=truck5cost)	
					{
						statusbutton.text="PURCHASED";
						GameController.COINSCOLLECTED-=truck5cost;
						PlayerPrefs.SetInt("PLAYERMONEY",GameController.COINSCOLLECTED);
						coins.text=GameController.COINSCOLLECTED.ToString();
						PlayerPrefs.SetInt("SAVEDTRUCK",5);
						savedtruck=5;
					}

				}

			}



			// These button tests run after the raycast regardless of whether it hit. GetScreenRect
			// is in pixels with a bottom-left origin, the same space as Input.mousePosition.
			if(nextbtn.GetScreenRect().Contains(Input.mousePosition))
			{
				// Advances one slot and stops at 4. For example, 3 becomes 4, and 4 stays 4.
				indx=(indx<4)?++indx:4;
				// Tweens only x, so the camera keeps the y and z set in Start.
				iTween.MoveTo(cam.gameObject,iTween.Hash("x",xpositions[indx]));
				checkAndUpdateStatus(indx);
			}
			
			if(backbtn.GetScreenRect().Contains(Input.mousePosition))
			{
				// Steps back one slot and stops at 0, so xpositions is never indexed below 0.
				indx=(indx>0)?--indx:0;
				iTween.MoveTo(cam.gameObject,iTween.Hash("x",xpositions[indx]));
				checkAndUpdateStatus(indx);
			}
			
			if (homebtn.GetScreenRect().Contains(Input.mousePosition)) {

				// Returns to the menu scene without showing the loading overlay.
				Application.LoadLevel("menu");
			}

			if (store_btn.GetScreenRect().Contains(Input.mousePosition)) {
				
			}
			
			if (freecashbtn.GetScreenRect().Contains(Input.mousePosition)) {
			}
			
			if (buycashbtn.GetScreenRect().Contains(Input.mousePosition)) {
				
			}

		}
		
		
	
	}
}
