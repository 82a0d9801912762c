/*
 * Shows a reward overlay followed by a full-screen fact image. Another script calls showFactNo
 * through the static obj. That call builds a dimmed background, a panel, three dropping coins and
 * a fading tick mark, and three seconds later showFact mutes audio and slides in the chosen fact
 * texture along with the share button. While the fact page is active, any click outside the share
 * button runs hideFactPage, which restores audio if it was on and destroys the overlay objects,
 * and then calls GameController.obj.showAndPlayLC.
 */
using UnityEngine;

public class ShareFactScript : MonoBehaviour {

	//fact page
	private GameObject factpage;
	
	//share button
	private GUITexture shareIcon;
	
	//screen dimensions
	private int SW;
	private int SH;

	/// <summary>
	/// This is set in Start, so calls through obj need that Start to have run first.
	/// </summary>
	public static ShareFactScript obj;

	private bool running;
	/// <summary>
	/// Records whether audio was audible before showFact muted it, so that hideFactPage turns the
	/// sound back on only in that case.
	/// </summary>
	private bool aud;
	private GameObject blackbg;
	private GameObject smallbg;
	private GameObject coin1;
	private GameObject coin2;
	private GameObject coin3;
	private GameObject tickmark;
	private int factno = 1;
	// Use this for initialization
	void Start () {
		running = false;
		factpage = new GameObject();
		// A zero x and y scale lets the GUITexture be sized by its pixelInset alone; most objects
		// built here use the same setup.
		factpage.transform.localScale = new Vector3(0,0,1);
		factpage.name = "factspage";
		factpage.AddComponent<GUITexture> ();
		factpage.transform.parent = this.transform;
		factpage.gameObject.SetActive (false);
		Color col = factpage.guiTexture.color;
		col.a = 0;
		factpage.guiTexture.color = col;
		obj = this;

		
		//initialise screen dimensions
		SW = Screen.width;
		SH = Screen.height;
		
		shareIcon = GameObject.Find ("sharebtn").guiTexture;
		shareIcon.pixelInset = new Rect(0, 0, SW * 0.2f, SW * 0.07f);
		shareIcon.gameObject.SetActive (false);
	}
	
	
	// Update is called once per frame
	void Update () {
		// Clicks are handled only while the fact page is active, which showFact turns on and
		// hideFactPage turns off.
		if(Input.GetMouseButtonDown(0) && factpage.gameObject.activeInHierarchy){
			if(shareIcon.GetScreenRect().Contains(Input.mousePosition)){ 
			
			}
			else{
				hideFactPage ();
				GameController.obj.showAndPlayLC ();
			}
		}
	}

	public void showFactNo(int no){
		// Once running is set here, any later call skips building another overlay.
		if (running == false) {
						factno = no;
						running = true;
						aud = false;

						blackbg = new GameObject ();
						blackbg.transform.localScale = new Vector3 (0, 0, 1);
						// Z positions from 20 to 27 stack the layers in draw order, with the
						// background lowest and the tick mark highest.
						blackbg.transform.position = new Vector3(0,0,20);
						blackbg.AddComponent<GUITexture> ();
						blackbg.guiTexture.texture = Resources.Load ("TICK/pagebg") as Texture2D;
						blackbg.guiTexture.pixelInset = new Rect (0, 0, SW, SH);
						Color col = blackbg.guiTexture.color;
						col.a = 0.2f;
						blackbg.guiTexture.color = col;

						smallbg = new GameObject ();
						smallbg.transform.localScale = new Vector3 (0, 0, 1);
				
						smallbg.AddComponent<GUITexture> ();
						smallbg.guiTexture.texture = Resources.Load ("TICK/popbg") as Texture2D;
						smallbg.guiTexture.pixelInset = new Rect (0, 0, SW * 0.42f, SH * 0.75f);
						smallbg.transform.position = new Vector3 (0.28f, 0.1f, 25f);
						col = smallbg.guiTexture.color;
						col.a = 0;
						smallbg.guiTexture.color = col;

						coin1 = new GameObject ();
						coin1.name = "coin1";
						coin1.transform.localScale = new Vector3 (0, 0, 1);
						coin1.transform.position = new Vector3 (0, 0, 26);
						coin1.AddComponent<GUITexture> ();
						coin1.guiTexture.texture = Resources.Load ("TICK/coinstar") as Texture2D;
						coin1.guiTexture.pixelInset = new Rect (0, 0, SW * 0.14f, SW * 0.14f);

						// coin2 and coin3 are copies of coin1, so they share its texture and
						// inset; each copy's scale is set back to zero after cloning.
						coin2 = Instantiate (coin1) as GameObject;
						coin2.name = "coin2";
						coin2.transform.localScale = new Vector3 (0, 0, 1);

						coin3 = Instantiate (coin1) as GameObject;
						coin3.name = "coin3";
						coin3.transform.localScale = new Vector3 (0, 0, 1);

						coin1.transform.position = new Vector3 (0.42f, 1.32f, 26f);
						coin2.transform.position = new Vector3 (0.36f, 1.44f, 26f);
						coin3.transform.position = new Vector3 (0.47f, 1.44f, 26f);

						// The coins drop one after another, starting at 0.6, 0.8 and 1.1 seconds,
						// and each fall takes 0.5 seconds.
						iTween.MoveTo (coin2.gameObject, iTween.Hash ("y", 0.44, "time", 0.5f, "delay", 0.6f));
						iTween.MoveTo (coin3.gameObject, iTween.Hash ("y", 0.44, "time", 0.5f, "delay", 0.8f));
						iTween.MoveTo (coin1.gameObject, iTween.Hash ("y", 0.32, "time", 0.5f, "delay", 1.1f));

						tickmark = new GameObject ();
						tickmark.transform.localScale = new Vector3 (5, 5, 1);
						tickmark.AddComponent<GUITexture> ();
						tickmark.guiTexture.texture = Resources.Load ("TICK/tickmark") as Texture2D;
						tickmark.guiTexture.pixelInset = new Rect (0, 0, SW * 0.17f, SH * 0.311f);
						tickmark.transform.position = new Vector3 (0.46f, 0.15f, 27f);
						col = tickmark.guiTexture.color;
						col.a = 0;
						tickmark.guiTexture.color = col;
						iTween.FadeTo (tickmark.gameObject, iTween.Hash ("alpha", 1, "time", 0.4f, "delay", 1.3f));
						iTween.FadeTo (smallbg.gameObject, iTween.Hash ("alpha", 1, "time", 0.5f));
						// The tick mark starts at scale 5 and shrinks to 0 while it fades in from
						// 1.3 seconds, so it settles from large down to its pixel-inset size.
						iTween.ScaleTo (tickmark.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.4f, "delay", 1.3f));
						// showFact runs 3 seconds from now, after the tick animation has finished
						// at 1.7 seconds.
						Invoke ("showFact", 3);
				}
	}

	void showFact(){
		if(AudioListener.volume > 0)
			aud = true;
		AudioListener.volume = 0;

		factpage.gameObject.SetActive (true);

		// Fact numbers above 10 are brought back into range by subtracting 10, so 13 loads
		// FACTS/fact3.
		if (factno > 10) factno-=10;
		factpage.guiTexture.texture = Resources.Load ("FACTS/fact" + factno) as Texture2D;
		factpage.guiTexture.pixelInset = new Rect (0, 0, SW, SH);
		// The page starts one screen up at y 1 and slides to y 0 while it fades in. At z 30 it
		// draws over the overlay, and the share button at z 31 draws over the page.
		factpage.transform.position = new Vector3 (0, 1, 30);
		iTween.FadeTo (factpage.gameObject, iTween.Hash ("alpha", 1, "time", 0.7f));
		iTween.MoveTo (factpage.gameObject, iTween.Hash ("y", 0, "time", 0.5f));

		shareIcon.gameObject.SetActive (true);
		shareIcon.transform.position = new Vector3 (0.4f, 0.01f, 31f);
		shareIcon.gameObject.SetActive(true);
	}

	public void hideFactPage(){
		if(aud)
			AudioListener.volume = 1;
		factpage.gameObject.SetActive (false);
		shareIcon.gameObject.SetActive (false);
		Destroy (blackbg);
		Destroy (smallbg);
		Destroy (tickmark);
		Destroy (coin1);
		Destroy (coin2);
		Destroy (coin3);
	}
}
