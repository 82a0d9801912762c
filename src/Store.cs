/*
 * Lays out the store screen's GUITextures in Start, sizing each from the screen width (the
 * background also from the height) and placing it by viewport position. Update loads the menu
 * scene when the home button is clicked.
 */
using UnityEngine;

public class Store : MonoBehaviour {

	//images
	private GUITexture pagebg;
	private GUITexture closebtn;
	private GUITexture homebtn;
	private GUITexture moregames;
	private GUITexture backbtn;
	private GUITexture nextbtn;
	private GUITexture noadds;

	//screen dimensions
	private int WIDTH;
	private int HEIGHT;
	
	private Color col;

	// Use this for initialization
	void Start () {

		//initialise dimension and texture variables
		WIDTH = Screen.width;
		HEIGHT = Screen.height;
		pagebg= GameObject.Find ("store_bg").guiTexture;
		pagebg.pixelInset = new Rect(0f, 0f, WIDTH*0.6f, HEIGHT*1.05f);
		pagebg.transform.position = new Vector3(0.19f,-0.015f, 0);


		homebtn = GameObject.Find ("homebtn_texture").guiTexture;
		// Sizes come from WIDTH on both axes, so buttons keep their shape whatever the screen
		// height; with WIDTH at 1000 the home button is 100 by 100 pixels.
		homebtn.pixelInset = new Rect(0f, 0f, WIDTH*0.1f, WIDTH*0.1f);
		homebtn.transform.position = new Vector3(0.63f, 0.02f, 0.5f);
		
		moregames = GameObject.Find ("moregames_texture").guiTexture;
		moregames.pixelInset = new Rect(0f, 0f, WIDTH*0.14f, WIDTH*0.12f);
		moregames.transform.position = new Vector3(0.22f, 0f, 0.5f);
		
		nextbtn = GameObject.Find ("farward_texture").guiTexture;
		nextbtn.pixelInset = new Rect(0f, 0f, WIDTH*0.09f, WIDTH*0.09f);
		nextbtn.transform.position = new Vector3(0.67f, 0.39f, 0.5f);
		
		backbtn = GameObject.Find ("back_texture").guiTexture;
		backbtn.pixelInset = new Rect(0f, 0f, WIDTH*0.09f, WIDTH*0.09f);
		backbtn.transform.position = new Vector3(0.23f, 0.39f, 0.5f);

		noadds= GameObject.Find ("noads").guiTexture;
		noadds.pixelInset = new Rect(0f, 0f, WIDTH*0.22f, WIDTH*0.28f);
		noadds.transform.position = new Vector3(0.38f, 0.22f, 0.5f);
	}

	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown(0))
		{
			// Each check tests the click against that texture's current screen rect.
			if(homebtn.GetScreenRect().Contains(Input.mousePosition)){ //go to start page
				Application.LoadLevel("menu");
			}
			if(nextbtn.GetScreenRect().Contains(Input.mousePosition)){
				
			}
			if(backbtn.GetScreenRect().Contains(Input.mousePosition)){
				
			}
		}
	}
}
