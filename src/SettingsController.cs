/*
 * Runs the settings screen. Start sizes each GUITexture from the screen width or height, slides
 * the panel and close button in with iTween, and places the two sound buttons according to the
 * current AudioListener volume. Update reads each left click: it swaps the sound buttons and the
 * volume, opens a confirm popup from the reset button, loads the menu scene from the close button,
 * and on the popup's yes button writes start values to four PlayerPrefs keys. The shared
 * popup_visible flag blocks the sound, reset and close buttons while the popup is up.
 */
using UnityEngine;

public class SettingsController : MonoBehaviour {

	//texture variables
	private GUITexture content;
	private GUITexture resetbtn;
	private GUITexture closebtn;
	private GUITexture soundoffbtn;
	private GUITexture soundonbtn;
	private GUITexture popup;
	private GUITexture popup_yes;
	private GUITexture popup_no;
	private GUITexture popup_bg;

	//screen dimensions variables
	private int SCREEN_WIDTH;
	private int SCREEN_HEIGHT;
	
	//popup visible flag
	private bool popup_visible;

	//sound button positions
	private Vector3 offpos = new Vector3(-1.63f,0.03f,0.5f);
	/// <summary>
	/// The two sound buttons trade these spots. onpos, at x 0.63 inside the 0 to 1 viewport, is
	/// where the shown button sits, while offpos, at x -1.63, puts the other button off screen.
	/// </summary>
	private Vector3 onpos  = new Vector3(0.63f,0.03f,0.5f);
	
	
	// Use this for initialization
	void Start () {
		// This stays true only until hidePopup at the end of Start clears it, so the screen opens
		// with the popup hidden.
		popup_visible = true;
		
		//texture initialisations and positioning
		SCREEN_WIDTH = Screen.width;
		SCREEN_HEIGHT = Screen.height;
		content = GameObject.Find ("settings_content").guiTexture;
		content.pixelInset = new Rect(0f, 0f, SCREEN_WIDTH*0.6f, SCREEN_HEIGHT*1.05f);
		content.transform.position = new Vector3(0.195f, 0.9f, 0);
		iTween.MoveTo(content.gameObject, iTween.Hash("y",-0.02f, "time", 1, "easeType", iTween.EaseType.easeOutBack));
		
		resetbtn = GameObject.Find ("reset_texture").guiTexture;
		// Width and height both come from SCREEN_WIDTH, so the button stays square; on an
		// 800-pixel-wide screen it is 80 by 80 pixels.
		resetbtn.pixelInset = new Rect(0f, 0f, SCREEN_WIDTH*0.1f, SCREEN_WIDTH*0.1f);
		resetbtn.transform.position = new Vector3(0.245f, 0.03f, 0.5f);

		closebtn = GameObject.Find ("close_texture").guiTexture;
		closebtn.pixelInset = new Rect(0f, 0f, SCREEN_WIDTH*0.07f, SCREEN_WIDTH*0.075f);
		closebtn.transform.position = new Vector3(0.66f, 1.1f, 0.5f);
		iTween.MoveTo(closebtn.gameObject, iTween.Hash("y",0.84f, "time", 0.5f, "delay",0.8f, "easeType", iTween.EaseType.easeOutBack));
	
		soundonbtn = GameObject.Find ("sundon").guiTexture;
		soundonbtn.pixelInset = new Rect(0f, 0f, SCREEN_WIDTH*0.1f, SCREEN_WIDTH*0.1f);
		// A volume of 0 means muted, so the on button is parked off screen and the off button
		// shows at onpos; any other volume shows the on button instead.
		if(AudioListener.volume == 0)
			soundonbtn.transform.position = offpos;
		else
			soundonbtn.transform.position = onpos;

		soundoffbtn = GameObject.Find ("sundoff").guiTexture;
		soundoffbtn.pixelInset = new Rect(0f, 0f, SCREEN_WIDTH*0.1f, SCREEN_WIDTH*0.1f);
		if(AudioListener.volume == 0)
			soundoffbtn.transform.position = onpos;
		else
			soundoffbtn.transform.position = offpos;

		popup_bg = GameObject.Find ("popupbg").guiTexture;
		popup_bg.pixelInset = new Rect (0, 0, SCREEN_WIDTH, SCREEN_WIDTH);

		popup = GameObject.Find ("popup").guiTexture;
		popup.pixelInset = new Rect (0, 0, SCREEN_WIDTH * 0.6f, SCREEN_WIDTH * 0.1f);
		
		popup_yes = GameObject.Find ("popup_yes").guiTexture;
		popup_yes.pixelInset = new Rect(0, 0, SCREEN_WIDTH * 0.12f, SCREEN_WIDTH * 0.07f);
		
		popup_no = GameObject.Find ("popup_no").guiTexture;
		popup_no.pixelInset = new Rect(0, 0, SCREEN_WIDTH * 0.12f, SCREEN_WIDTH * 0.07f);

		hidePopup ();
	
	}

	//popup show and hide
	void showPopup (){
		popup_visible = true;
		// Z values from 0.6 to 1 draw the popup layers above the settings buttons, which sit at z
		// 0.5.
		popup_bg.transform.position = new Vector3 (0, 0, 0.6f);
		popup.transform.position = new Vector3 (0.2f, 0.5f, 0.7f);
		popup_yes.transform.position = new Vector3 (0.27f, 0.41f, 1f);
		popup_no.transform.position = new Vector3 (0.64f, 0.41f, 1f);
	}

	void hidePopup (){
		popup_visible = false;
		// An x of -2 moves each popup part out of the viewport, so their screen rects lie away
		// from where clicks land.
		popup_bg.transform.position = new Vector3(-2 , 0, 0.6f);
		popup.transform.position = new Vector3 (-2, 0.5f, 0.7f);
		popup_yes.transform.position = new Vector3(-2, 0.41f, 1f);
		popup_no.transform.position = new Vector3(-2, 0.41f, 1f);
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0)){
			//toggle the sound on and off buttons -- sound on/off
			bool toggled = false;
			// The visible on button responds only while the off button sits off screen (x < 0).
			// Muting then swaps the two, so the off button appears in the same spot.
			if(soundonbtn.GetScreenRect().Contains(Input.mousePosition)){
				if(soundoffbtn.transform.position.x < 0 && !popup_visible){
					soundoffbtn.transform.position = onpos;
					soundonbtn.transform.position = offpos;
					AudioListener.volume = 0f;
					// toggled stops the next check from seeing the off button, now under the same
					// click, and switching the sound straight back on.
					toggled = true;
				}
			}
			if(!toggled && soundoffbtn.GetScreenRect().Contains(Input.mousePosition)){
				if(soundonbtn.transform.position.x < 0 &&  !popup_visible){
					soundonbtn.transform.position = onpos;
					soundoffbtn.transform.position = offpos;
					AudioListener.volume = 1f;
				}
			}
			
			//reset button - reset the player progress
			if(resetbtn.GetScreenRect().Contains(Input.mousePosition) && popup_visible == false){
				showPopup ();
			}

			//close btn - close this page
			if(closebtn.GetScreenRect().Contains(Input.mousePosition) && popup_visible == false){
				Application.LoadLevel("menu");
			}

			//reset progress popup buttons
			if(popup_yes.GetScreenRect().Contains(Input.mousePosition)){
				// Yes writes start values to the stored progress keys and then closes the popup.
				PlayerPrefs.SetInt("PLAYERMONEY",0);
				PlayerPrefs.SetInt ("CT_TOTALSCORE", 0);
				PlayerPrefs.SetInt ("SAVEDTRUCK", 1);
				PlayerPrefs.SetInt ("LEVELNO", 1);
				hidePopup ();
			}

			if(popup_no.GetScreenRect().Contains(Input.mousePosition)){
				hidePopup ();
			}
		}
	}
}
