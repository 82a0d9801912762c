/*
 * Drives a single level scene. Start reads the level number from the scene name, resets the shared
 * static flags and lays out the HUD and pause textures. Each Update advances the countdown,
 * handles a tap against the on-screen buttons, then checks for completion and failure. The public
 * static flags (dragEnabled, startdrive, LEVELFAIL, LEVELCOMPLETE, gamepaused) can be read and
 * written from any script, and HandDrag reads dragEnabled from here. Pressing start works only
 * once every car in CARS reports drive_ready; it arms the countdown and locks dragging.
 */
using UnityEngine; 
using System.Collections;
using System.Collections.Generic; 
using System;
public class GameController : MonoBehaviour
{
  /// <summary>
  /// Set in Start from the scene name, then used to reload the same scene and to pick the
  /// final-level branch in showAndPlayLC.
  /// </summary>
  public static int currentLevel = 1;
  public static int savedLevelno = 1;
  public static bool helprun = false;
  public static bool run_from_menu=false;

  public static bool dragEnabled = true;

    public static int LEVELSCORE = 0;
  public static int TOTALSCORE = 0;

  public static int COINSCOLLECTED=0;
  public static int TOTALMONEY = 0;
  public static bool gamepaused = false;

  private GUITexture resetbtn;
  private GUITexture startbtn;
  private GUITexture camviewbtn;
  private GUITexture pausebtn;
  private GUITexture pause_black_bg;
  private GUITexture pausebg;
  private GUITexture replaybtn;
  private GUITexture homebtn;
  private GUITexture moregamesbtn;
  private GUITexture closebtn;
  private GUITexture playbutton;
  private GUITexture playbutton_l;


  private Color col;
  public static bool startdrive = false;

  public static bool LEVELFAIL = false;

  public static bool LEVELCOMPLETE = false;

  /// <summary>
  /// Counts frames while LEVELFAIL is set and the level is not complete; the fail page waits until
  /// it passes 50.
  /// </summary>
  private int lftimer=0;
  
  private LevelFailScript lfscript;
  private LevelCompleteScript lcscript;


  private Transform startpoint,endpoint; 
  private GameObject truck;
	private int SCREEN_WIDTH,SCREEN_HEIGHT;

   private bool pauseshown=false;
   private GUIText timertext;
  /// <summary>
  /// timer holds elapsed whole seconds since the drive started, startTime the last sampled whole
  /// second of Time.time, and revtime the seconds left.
  /// </summary>
  public static int timer,startTime,revtime;

  /// <summary>
  /// Countdown length in seconds, set in the inspector.
  /// </summary>
  public int time_to_complete;
  private bool timestarted=false;
  
  private GUITexture timerbg;

  public static bool timeup=false;


  public AudioClip preplaysound;
  public AudioClip playbg;
  public AudioClip crashsound;
  public AudioClip levelcompletesound;
  public AudioClip go_sound;
  
  /// <summary>
  /// Records whether showPause muted an audible listener, so volume is put back to 1 only when that
  /// pause did the muting.
  /// </summary>
  private bool aud = false;
  public List<GameObject> CARS = new List<GameObject>();

   private GameObject goSource;
  
  private bool crashsoundplayed=false;
  private bool lcsoundplayed=false;

  /// <summary>
  /// Points at the instance whose Start ran most recently.
  /// </summary>
  public static GameController obj;

  void Start()
  {
    obj = this;
    fetchSavedScore();
    GetComponent<AudioSource>().clip = preplaysound;
    GetComponent<AudioSource>().Play();
    
    run_from_menu = false;
    string lname = Application.loadedLevelName;
    // Scene names are expected as "level" plus a number; Substring(5) drops the five letters, so
    // "level12" gives 12, and int.Parse throws on any other shape.
    lname = lname.Substring(5);
    currentLevel = int.Parse(lname);
	SCREEN_WIDTH =Screen.width;
	SCREEN_HEIGHT=Screen.height;
	
    // Statics survive scene loads, so each flag is reset here or a replay would inherit the last
    // run's fail or complete state.
    gamepaused = false;
    LEVELFAIL = false;
    LEVELCOMPLETE = false;
    dragEnabled = true;
    lftimer = 0;
    startdrive = false;
    
    crashsoundplayed=false;
    lcsoundplayed = false;
    
 
    
    // GameObject.Find returns null for a missing name, so each of these objects must exist in the
    // scene or the access that follows throws.
    truck = GameObject.Find("TRUCK").gameObject;
    startpoint = GameObject.Find("StartPoint").transform;
    endpoint = GameObject.Find("EndPoint").transform;
    lfscript=GameObject.Find("LEVELFAIL").gameObject.GetComponent<LevelFailScript>();
    lcscript=GameObject.Find("LEVELCOMPLETE").gameObject.GetComponent<LevelCompleteScript>();
	camviewbtn=GameObject.Find("cameraviews").guiTexture;
	startbtn = GameObject.Find("startdrive").guiTexture;
    resetbtn = GameObject.Find("reset_begin").guiTexture;
    
    pausebtn=GameObject.Find("pausebtn").guiTexture;
    pause_black_bg = GameObject.Find("pauseblackbg").guiTexture;
	// The dimming layer is 10% wider than the screen and shifted 0.05 left so it overhangs both
	// edges; its alpha is then set to 0.3.
	pause_black_bg.pixelInset = new Rect(0,0,SCREEN_WIDTH*1.1f,SCREEN_HEIGHT);
	pause_black_bg.transform.position = new Vector3(-0.05f,0,9);
	col= pause_black_bg.color;
	col.a=0.3f;
	pause_black_bg.color=col;
    
    pausebg = GameObject.Find("pausebg").guiTexture; 
	pausebg.pixelInset = new Rect(0,0,SCREEN_WIDTH*0.4f,SCREEN_WIDTH*0.4f);
	pausebg.transform.position = new Vector3(0.31f,0.18f,10);
    
    replaybtn = GameObject.Find("replay_pause").guiTexture; 
	// Pause buttons take both inset sides from screen height, so they stay square and scale with
	// the vertical resolution.
	replaybtn.pixelInset = new Rect(0,0,SCREEN_HEIGHT*0.24f,SCREEN_HEIGHT*0.24f);
	replaybtn.transform.position = new Vector3(0.44f,0.34f,11);
    
	homebtn = GameObject.Find("homebtn_pause").guiTexture; 
	homebtn.pixelInset = new Rect(0,0,SCREEN_HEIGHT*0.17f,SCREEN_HEIGHT*0.17f);
	homebtn.transform.position = new Vector3(0.32f,0.1f,11);
	
	moregamesbtn = GameObject.Find("moregames_pause").guiTexture; 
	moregamesbtn.pixelInset = new Rect(0,0,SCREEN_HEIGHT*0.17f,SCREEN_HEIGHT*0.17f);
	moregamesbtn.transform.position = new Vector3(0.6f,0.1f,11);
	
	closebtn = GameObject.Find("close_texture").guiTexture; 
	closebtn.pixelInset = new Rect(0,0,SCREEN_HEIGHT*0.13f,SCREEN_HEIGHT*0.13f);
	closebtn.transform.position = new Vector3(0.65f,0.68f,11);
	
    playbutton = GameObject.Find("PlayButton").guiTexture; 
	playbutton.pixelInset = new Rect(0,0,SCREEN_HEIGHT*0.25f,SCREEN_HEIGHT*0.25f);
	playbutton.transform.position = new Vector3(0.83f,0.05f,12);

    playbutton_l = GameObject.Find("PlayButton2").guiTexture;
    playbutton_l.pixelInset = new Rect(0, 0, SCREEN_HEIGHT * 0.25f, SCREEN_HEIGHT * 0.25f);
    playbutton_l.transform.position = new Vector3(0.07f, 0.05f, 12);

    // The play buttons stay hidden until the drive starts.
    playbutton.gameObject.SetActive(false);
    playbutton_l.gameObject.SetActive(false);
    
 
	drawButtons();
    // aud is still false here, so hidePause only hides the pause group and leaves the listener
    // volume alone.
    hidePause();
    
    timerbg = GameObject.Find("timerbg").guiTexture; 
	timerbg.pixelInset = new Rect(0,0,SCREEN_WIDTH*0.1f,SCREEN_WIDTH*0.12f);
	timerbg.transform.position = new Vector3(0.44f,0.85f,4);
    
    
  
   
    timertext = GameObject.Find("timertext").guiText;
	timertext.transform.position = new Vector3(0.47f,0.99f,5);
	timertext.fontSize= Mathf.CeilToInt(Screen.height*0.03f);

     timestarted = false;
    // Shows the full time before the drive; for example 125 seconds shows as 02:05.
    timertext.text = string.Format("{0:00}:{1:00}", time_to_complete/60,time_to_complete%60);
    timeup=false;
    timer=0;

    // A separate audio object carries the go sound so it can play alongside the background music
    // on the main source.
    goSource = new GameObject();
    goSource.AddComponent<AudioSource>();
    goSource.GetComponent<AudioSource>().clip = go_sound;

    runnedAction = false;
      
    
 
 
  }
  
  /// <summary>
  /// Counts only after the drive starts and stops refreshing once the level is complete; remaining
  /// time is clamped at zero, so 90 to complete with timer at 95 shows 00:00.
  /// </summary>
  private void displayTime()
  {
     if(timestarted)
     if (timertext!=null)
     if(!LEVELCOMPLETE){
 	    // Adds the whole-second difference since the last sample, so Time.time moving from 10.9 to
 	    // 11.1 adds one; Time.time is scaled, so a timeScale of 0 during pause halts the count.
 	    timer += (int)Time.time - startTime;
        startTime = (int)Time.time;
             revtime=time_to_complete-timer;
       if (revtime<0) revtime = 0;
       timertext.text = string.Format("{0:00}:{1:00}", revtime/60, revtime%60);
      }

    // Before the drive starts revtime can already be zero, so the startdrive check keeps this from
    // failing the level early.
    if (revtime <= 0)
     if (startdrive && !LEVELFAIL)
     {
        timeup = true;
       LEVELFAIL = true;
     }
  }

  void Update () 
  {
	displayTime();
      
    if(Input.GetMouseButtonDown(0))
    {
      if(pausebtn.GetScreenRect().Contains(Input.mousePosition))
      {
        if(!pauseshown)
         if(!LEVELFAIL)
         if(!LEVELCOMPLETE)
         {
           // timeScale 0 freezes physics and Time.time, which also stops the countdown.
           Time.timeScale = 0;
           showPause();
         }
      }

       if(pauseshown){
        if(closebtn.GetScreenRect().Contains(Input.mousePosition)){
           Time.timeScale=1;
           hidePause();
        }
       }
       
      if(pauseshown){

        if(homebtn.GetScreenRect().Contains(Input.mousePosition)){

             // timeScale and the listener volume are global, so both are restored before leaving
             // this scene.
             Time.timeScale = 1;
           

              if (aud)
            
              AudioListener.volume = 1f;

             Application.LoadLevel("MenuPage");

        }
      }
      
      if(pauseshown){
        if(replaybtn.GetScreenRect().Contains(Input.mousePosition)){
         
          
          if (aud)
            
              AudioListener.volume = 1f;
          
          
          
          Time.timeScale = 1;
          Application.LoadLevel("level"+currentLevel.ToString());
        }
      }
      
      
      // Reset reloads the current scene whether or not the drive has started, as long as the
      // button is active and the pause overlay is closed.
      if(!pauseshown)
       if(resetbtn.gameObject.activeInHierarchy)
      if(resetbtn.GetScreenRect().Contains(Input.mousePosition))
      {
      
       if (aud)
            
              AudioListener.volume = 1f;
          
         Application.LoadLevel("level"+ currentLevel.ToString());
      }
      
      if(!pauseshown && !startdrive)
      if(startbtn.GetScreenRect().Contains(Input.mousePosition))
      {
        // driveready starts true, so an empty CARS list passes; any one car not past the start
        // point blocks the drive.
        bool driveready=true;
		for (int i=0;i<CARS.Count;i++){
          if(!CARS[i].GetComponent<HandDrag>().drive_ready)
          {
            driveready=false;
          }
        }
       
        if(driveready){ 
          
          // The start and reset buttons are tweened off screen over 10 seconds rather than
          // deactivated.
          hideButtons();
          startdrive = true;
          dragEnabled = false;
          // The camera goes to view 2 here and changeCameraAngle returns it to view 1 three
          // seconds later.
          SmoothFollow.obj.currentView = 2;
          startTime = (int)Time.time;
          timestarted=true;
          truck.GetComponent<TruckStarter>().removeLink();
          
         StartCoroutine("changeCameraAngle");
          
          playbutton.gameObject.SetActive(true); 
          playbutton_l.gameObject.SetActive(true);
          
          audio.clip = playbg;
          audio.Play();
		  goSource.GetComponent<AudioSource>().Play();
              // The go sound starts first; its object is destroyed 3 seconds later.
              Destroy(goSource,3);
          
        }
      }
      
	  // Cycles the camera view 1, 2, 3, then back to 1, only while no result is showing.
	  if(!pauseshown)
	   if(camviewbtn.gameObject.activeInHierarchy)
		if(camviewbtn.GetScreenRect().Contains(Input.mousePosition))
		if(!LEVELCOMPLETE)
		if(!LEVELFAIL)
		{ if(SmoothFollow.obj.currentView<3) 
					SmoothFollow.obj.currentView++;
		 else SmoothFollow.obj.currentView=1;		
		}
		
	  // pauseshown is not checked, but hidePause deactivates this button, so it responds only
	  // while the pause overlay is open.
	  if(moregamesbtn.GetScreenRect().Contains(Input.mousePosition) && moregamesbtn.gameObject.activeInHierarchy)
            {
            	PromiseAdsManager.Instance.ShowMoreGamesNew();
            }
     } 	
      
	   // Both checks run every frame, whether or not the mouse was pressed.
	   checklevelcomplete();
       checklevelfail();
    }
    
  
	IEnumerator changeCameraAngle(){
      yield return new WaitForSeconds(3);
      SmoothFollow.obj.currentView=1;
	}    

	void checklevelcomplete()
    {
       
      // Completion is a position test on the truck passing the end point's z, and only while the
      // level has not failed.
      if (truck.transform.position.z > endpoint.position.z)
       if(!LEVELFAIL){
           gamepaused = true;
          LEVELCOMPLETE=true;
          ShareFactScript.obj.showFactNo(currentLevel);
       }
    }
    
  /// <summary>
  /// Plays the complete sound once per level; level 16 loads the win scene instead of showing the
  /// level-complete page.
  /// </summary>
  public void showAndPlayLC()
  {
   if(!lcsoundplayed){
     lcsoundplayed = true;
     audio.clip = levelcompletesound;
     audio.Play();
   }
   
   if (currentLevel == 16)
   {
       Application.LoadLevel("gamewin"); 
   }
   else
   {
     LEVELCOMPLETE=true;
     lcscript.showLCpage();
   }
  }
  
    private bool runnedAction = false;
    
    /// <summary>
    /// Once LEVELFAIL is raised, the counter runs past 50 frames before the crash sound and fail
    /// page, shown once through crashsoundplayed; after that the truck is made kinematic on every
    /// frame.
    /// </summary>
    void checklevelfail()
    {
        if (LEVELFAIL)
            if (!runnedAction && !LEVELCOMPLETE)
            {
                runnedAction = true;
            }
        if (LEVELFAIL)
            if(!LEVELCOMPLETE){
              lftimer++;
            }
      
        if (lftimer > 50)
        {
            if(!crashsoundplayed){
               audio.clip = crashsound;
               audio.Play();
               crashsoundplayed=true;
               
               
               lfscript.showLFpage();
            }
            
            gamepaused = true;
            
            truck.GetComponent<Rigidbody>().isKinematic = true;
            
         }
         
     
      
    }

    /// <summary>
    /// Mutes the listener only if it was audible and records that in aud, which hidePause and the
    /// scene-leaving buttons check before restoring volume.
    /// </summary>
    void showPause()
    {
      pauseshown=true;
      pause_black_bg.gameObject.SetActive(true);
      pausebg.gameObject.SetActive(true);
      replaybtn.gameObject.SetActive(true);
      homebtn.gameObject.SetActive(true);
      moregamesbtn.gameObject.SetActive(true);
      closebtn.gameObject.SetActive(true);
         
      aud = false;
      if(AudioListener.volume > 0){
          aud = true;
          AudioListener.volume =0;
      }        
      
    }
    
    void hidePause()
    {
      pauseshown=false;
      pause_black_bg.gameObject.SetActive(false);
      pausebg.gameObject.SetActive(false);
      replaybtn.gameObject.SetActive(false);
      homebtn.gameObject.SetActive(false);
      moregamesbtn.gameObject.SetActive(false);
      closebtn.gameObject.SetActive(false);
      
      if(aud)
       AudioListener.volume = 1;
      
    }
  
    void drawButtons()
    {
    // HUD buttons are squares sized from screen width; 0.092 of a 1280-pixel width is about 118
    // pixels.
    resetbtn.pixelInset = new Rect(0, 0, SCREEN_WIDTH*0.092f, SCREEN_WIDTH*0.092f);
    resetbtn.transform.position = new Vector3(0.15f, 0.02f, 0);

    startbtn.pixelInset = new Rect(0, 0, SCREEN_WIDTH*0.092f, SCREEN_WIDTH*0.092f);
    startbtn.transform.position = new Vector3(0.75f, 0.02f, 0);

    camviewbtn.pixelInset = new Rect(0, 0, SCREEN_WIDTH*0.07f, SCREEN_WIDTH*0.07f);
    camviewbtn.transform.position = new Vector3(0, 0.85f, 0);

    pausebtn.pixelInset = new Rect(0, 0, SCREEN_HEIGHT*0.1f, SCREEN_HEIGHT*0.105f);
    pausebtn.transform.position = new Vector3(0.92f, 0.86f, 2);


    }

    void showButtons()
    {

    startbtn.gameObject.SetActive(true);
    resetbtn.gameObject.SetActive(true);

    }

    void hideButtons()
    {
    iTween.MoveTo(startbtn.gameObject, iTween.Hash("x", 1.5f, "time", 10));
    iTween.MoveTo(resetbtn.gameObject, iTween.Hash("x", -0.8f, "time", 10));
    }
  /// <summary>
  /// PlayerPrefs.GetInt returns 0 for a missing key, so a first run starts with no money and no
  /// score.
  /// </summary>
  private void fetchSavedScore()
    {
         COINSCOLLECTED = PlayerPrefs.GetInt ("PLAYERMONEY");
        print ("GOT PLAYER PREFS MONEY IS:" + COINSCOLLECTED);
        TOTALSCORE = PlayerPrefs.GetInt ("CT_TOTALSCORE");
        print ("GOT PLAYER PREFS TOTALSCORE IS:" + TOTALSCORE);
    }
}
