/*
 * Builds the main menu. Start seeds the score key, sizes each texture from screen width, places
 * most of them off screen and tweens them in with staggered delays, then shows the saved money.
 * Update loads the level select, help or settings scene when a tap lands on one of those buttons.
 * Taps are tested against each texture's current screen rect, so a button can be hit while it is
 * still moving in.
 */
using UnityEngine; 
using System;

public class MenuController : MonoBehaviour {



  private GUITexture title;
  private GUITexture play_btn;
  private GUITexture achievements_btn,leaderboards_btn,settings_btn,store_btn,moregames_btn;
 
  private GUITexture helpbutton;

  private GUITexture freecashbtn,buycashbtn;

  private GUITexture moneybag;
  private GUIText coins;

  private GUITexture shareicon;
	
	private int SCREEN_WIDTH,SCREEN_HEIGHT;
	void Start () 
	{
      // Writes 0 only when the key is absent, leaving an existing score untouched.
      if(!PlayerPrefs.HasKey(GameEnums.Score)){
        PlayerPrefs.SetInt(GameEnums.Score,0);
      }
      
   		SCREEN_WIDTH =Screen.width;
		SCREEN_HEIGHT=Screen.height;
	
	  title = GameObject.Find("title").guiTexture;
      title.pixelInset = new Rect(0,0,SCREEN_WIDTH*0.48f,SCREEN_WIDTH*0.32f);
      title.transform.position=new Vector3(0,1,0);

      // Drops the title from the top edge to y 0.45 with a spring ease.
      iTween.MoveTo(title.gameObject, iTween.Hash("y", 0.45f, "time", 0.8f, "delay", 0.1f, "easeType", iTween.EaseType.spring));

      play_btn = GameObject.Find("play_texture").guiTexture;
      play_btn.pixelInset = new Rect(0,0,SCREEN_WIDTH*0.45f,SCREEN_WIDTH*0.3f);
      play_btn.transform.position= new Vector3(0.58f,-0.5f,0.5f);

      // The play button rises from below the screen, starting at 0.9 seconds, after the title has
      // mostly landed.
      iTween.MoveTo(play_btn.gameObject, iTween.Hash("y", -0.19f, "time", 0.5f, "delay", 0.9f, "easeType", iTween.EaseType.spring));

      achievements_btn = GameObject.Find("achievements_texture").guiTexture;
      achievements_btn.pixelInset = new Rect(0,0,SCREEN_WIDTH*0.13f,SCREEN_WIDTH*0.12f);
      achievements_btn.transform.position= new Vector3(0.1f,-0.44f,0.6f);
      
      // The bottom row arrives in order: leaderboards at 1.5, achievements at 1.7 and more games
      // at 1.9 seconds.
      iTween.MoveTo(achievements_btn.gameObject, iTween.Hash("y", -0.03f, "time", 0.7f, "delay", 1.7f, "easeType", iTween.EaseType.easeOutBack));
      
      leaderboards_btn= GameObject.Find("leaderboards_texture").guiTexture;
      leaderboards_btn.pixelInset = new Rect(0,0,SCREEN_WIDTH*0.13f,SCREEN_WIDTH*0.12f);
      leaderboards_btn.transform.position= new Vector3(0,-0.44f,0.6f);
      
      iTween.MoveTo(leaderboards_btn.gameObject, iTween.Hash("y", -0.03f, "time", 0.7f, "delay", 1.5f, "easeType", iTween.EaseType.easeOutBack));
      
      moregames_btn= GameObject.Find("moregames_texture").guiTexture;
      moregames_btn.pixelInset = new Rect(0,0,SCREEN_WIDTH*0.13f,SCREEN_WIDTH*0.12f);
       moregames_btn.transform.position= new Vector3(0.2f,-0.44f,0.6f);
            
      iTween.MoveTo(moregames_btn.gameObject, iTween.Hash("y", -0.03f, "time", 0.7f, "delay", 1.9f, "easeType", iTween.EaseType.easeOutBack));
      
      helpbutton = GameObject.Find("helpbutton").guiTexture;
      helpbutton.pixelInset = new Rect(0,0,SCREEN_WIDTH*0.105f,SCREEN_WIDTH*0.115f);
      // Starts past the right edge at x 1.1 and slides in to 0.875.
      helpbutton.transform.position= new Vector3(1.1f,-0.01f,0.6f);

      iTween.MoveTo(helpbutton.gameObject, iTween.Hash("x", 0.875f, "time", 0.7f, "delay", 1f, "easeType", iTween.EaseType.easeOutBack));
      
      settings_btn= GameObject.Find("settings_texture").guiTexture;
      settings_btn.pixelInset = new Rect(0,0,SCREEN_WIDTH*0.11f,SCREEN_WIDTH*0.11f);
      // Starts off the left edge and slides to x 0.6.
      settings_btn.transform.position= new Vector3(-0.2f,0,0.6f);

      iTween.MoveTo(settings_btn.gameObject, iTween.Hash("x", 0.6f, "time", 0.8f, "delay", 1f, "easeType", iTween.EaseType.spring));

      freecashbtn = GameObject.Find("freecashbtn").guiTexture;
      freecashbtn.pixelInset = new Rect(0,0,SCREEN_WIDTH*0.11f,SCREEN_WIDTH*0.04f);
      // The cash buttons, share icon and money bag have no tween and appear in place.
      freecashbtn.transform.position= new Vector3(0.08f,0.91f,0.7f);
      
       shareicon = GameObject.Find("shareicon").guiTexture;
      shareicon.pixelInset = new Rect(0,0,SCREEN_WIDTH*0.04f,SCREEN_WIDTH*0.04f);
      shareicon.transform.position= new Vector3(0.02f,0.91f,0.7f);
      

      buycashbtn = GameObject.Find("buycashbtn").guiTexture;
      buycashbtn.pixelInset = new Rect(0,0,SCREEN_WIDTH*0.11f,SCREEN_WIDTH*0.04f);
      buycashbtn.transform.position= new Vector3(0.88f,0.86f,0.7f);

      moneybag = GameObject.Find("moneybag").guiTexture;
      moneybag.pixelInset = new Rect(0,0,SCREEN_WIDTH*0.05f,SCREEN_WIDTH*0.05f);
      moneybag.transform.position= new Vector3(0.945f,0.91f,2.7f);
      
      coins = GameObject.Find("Coins").guiText;
      coins.fontSize = Mathf.CeilToInt(SCREEN_HEIGHT*0.04f);
      coins.transform.position = new Vector3(0.95f,0.985f,3);

      // Loads saved money into the shared static and shows it; a missing key gives 0.
      GameController.COINSCOLLECTED = PlayerPrefs.GetInt("PLAYERMONEY");
      coins.text = GameController.COINSCOLLECTED.ToString(); 
      
      // Cleared on each menu load; only the help button below sets it again.
      GameController.run_from_menu = false;
      
      
	} 

    void Update()
    {
      if(Input.GetMouseButtonDown (0)) 
      {

         if (play_btn.GetScreenRect().Contains(Input.mousePosition))
            {
               Application.LoadLevel("selectlevel");
         }
  
         if (helpbutton.GetScreenRect().Contains(Input.mousePosition))
         {
           // Set before the load so the flag is already in place when the help scene starts.
           GameController.run_from_menu = true;
           Application.LoadLevel("help");
         }
 
         if (settings_btn.GetScreenRect().Contains(Input.mousePosition))
             {
           Application.LoadLevel("settings");
         }
         
         if (freecashbtn.GetScreenRect().Contains(Input.mousePosition))
         {

         }

          if (buycashbtn.GetScreenRect().Contains(Input.mousePosition))
          {

           }
          
          if (shareicon.GetScreenRect().Contains(Input.mousePosition))
          {

           }
          
          if (moregames_btn.GetScreenRect().Contains(Input.mousePosition))
            {

         }
            
      }
    }
    	
 

}
