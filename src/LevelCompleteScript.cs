/*
 * Runs the level-complete overlay inside the gameplay scene. Start finds every page element by
 * name, sizes it to the screen and hides it. Other code then calls showLCpage through the static
 * obj field, which fades and slides the page in, records the score and unlocks the next level.
 * Once the play-next button finishes sliding in, it asks the ad manager for a level-complete ad.
 * pageshown lets the page show only once until hideLCpage clears it, so scores and unlocks are not
 * recorded twice.
 */
using System;
using UnityEngine;

public class LevelCompleteScript : MonoBehaviour
{
	private GUITexture blackbg;

	private GUITexture moregamesbtn;

	private int SCREEN_WIDTH;

	private int SCREEN_HEIGHT;

	private Color col;

	private GUITexture lcbg;

	private GUITexture lcstars;

	private GUITexture closebtn;

	private GUITexture replaybtn;

	private GUITexture playnextbtn;

	private GUITexture homebtn;

	private GUIText tscore;

	private GUIText lscore;

	private GUIText coins;

	public static LevelCompleteScript obj;

	private bool pageshown;

	private void Start()
	{
		this.pageshown = false;
		obj = this;
		this.SCREEN_WIDTH = Screen.width;
		this.SCREEN_HEIGHT = Screen.height;
		this.blackbg = GameObject.Find("blackbg2").guiTexture;
		// The dimming layer is 10% wider than the screen and starts just left of it, so no edge
		// shows; its alpha is fixed at 0.4 here.
		this.blackbg.pixelInset = new Rect(0f, 0f, this.SCREEN_WIDTH * 1.1f, this.SCREEN_HEIGHT);
		this.blackbg.transform.position = new Vector3(-0.01f, 0f, 20f);
		this.col = this.blackbg.color;
		this.col.a = 0.4f;
		this.blackbg.color = this.col;
		this.lcbg = GameObject.Find("lcbg").guiTexture;
		this.lcbg.pixelInset = new Rect(0f, 0f, this.SCREEN_WIDTH * 0.5f, this.SCREEN_HEIGHT * 0.8f);
		this.lcbg.transform.position = new Vector3(0.25f, 0.17f, 21f);
		this.moregamesbtn = GameObject.Find("moregames_lc").guiTexture;
		this.moregamesbtn.pixelInset = new Rect(0f, 0f, this.SCREEN_WIDTH * 0.092f, this.SCREEN_WIDTH * 0.092f);
		this.moregamesbtn.transform.position = new Vector3(0.63f, 0.08f, 22f);
		this.lcstars = GameObject.Find("lcStars").guiTexture;
		this.lcstars.pixelInset = new Rect(0f, 0f, this.SCREEN_WIDTH * 0.3f, this.SCREEN_WIDTH * 0.12f);
		this.lcstars.transform.position = new Vector3(0.35f, 0.565f, 25f);
		this.playnextbtn = GameObject.Find("playnext").guiTexture;
		this.playnextbtn.pixelInset = new Rect(0f, 0f, this.SCREEN_WIDTH * 0.1f, this.SCREEN_WIDTH * 0.1f);
		this.playnextbtn.transform.position = new Vector3(0.45f, 0.04f, 22f);
		this.homebtn = GameObject.Find("homebtn_texture").guiTexture;
		this.homebtn.pixelInset = new Rect(0f, 0f, this.SCREEN_WIDTH * 0.092f, this.SCREEN_WIDTH * 0.095f);
		this.homebtn.transform.position = new Vector3(0.27f, 0.08f, 22f);
		this.tscore = GameObject.Find("TotalScore").guiText;
		this.lscore = GameObject.Find("LevelScore").guiText;
		this.coins = GameObject.Find("Coins").guiText;
		this.hideLCpage();
	}

	public void showLCpage()
	{
		if (!this.pageshown)
		{
			this.pageshown = true;
			this.blackbg.gameObject.SetActive(true);
			this.lcbg.gameObject.SetActive(true);
			this.lcstars.gameObject.SetActive(true);
			// The panel's alpha is reset to 0 before fading, so every show starts from
			// transparent; the stars fade to full without that reset.
			this.col = this.lcbg.color;
			this.col.a = 0f;
			this.lcbg.color = this.col;
			iTween.FadeTo(this.lcbg.gameObject, iTween.Hash(new object[]
			{
				"alpha",
				1,
				"time",
				1
			}));
			iTween.FadeTo(this.lcstars.gameObject, iTween.Hash(new object[]
			{
				"alpha",
				1,
				"time",
				1
			}));
			this.moregamesbtn.gameObject.SetActive(true);
			// The buttons start off screen and slide back to the rest positions set in Start,
			// staggered by delays of 0.8, 1 and 0.9 seconds.
			this.moregamesbtn.transform.position = new Vector3(-1.01f, 0.08f, 22f);
			iTween.MoveTo(this.moregamesbtn.gameObject, iTween.Hash(new object[]
			{
				"x",
				0.63f,
				"time",
				0.5f,
				"delay",
				0.8f
			}));
			this.playnextbtn.gameObject.SetActive(true);
			this.playnextbtn.transform.position = new Vector3(0.45f, -1.5f, 22f);
			// The play-next slide ends at 1.8 seconds, and its onComplete calls showadmob on this
			// object, so the ad request waits until the buttons are in place.
			iTween.MoveTo(this.playnextbtn.gameObject, iTween.Hash(new object[]
			{
				"y",
				0.08f,
				"time",
				0.8f,
				"delay",
				1f,
				"onComplete",
				"showadmob",
				"onCompleteTarget",
				base.gameObject
			}));
			this.homebtn.gameObject.SetActive(true);
			this.homebtn.transform.position = new Vector3(-1.5f, 0.08f, 22f);
			iTween.MoveTo(this.homebtn.gameObject, iTween.Hash(new object[]
			{
				"x",
				0.27f,
				"time",
				0.5f,
				"delay",
				0.9f
			}));
			this.tscore.gameObject.SetActive(true);
			this.tscore.transform.position = new Vector3(0.61f, 0.33f, 50f);
			// Label fonts are 3% of screen height rounded up, smaller than on the win screen.
			this.tscore.fontSize = Mathf.CeilToInt(this.SCREEN_HEIGHT * 0.03f);
			this.lscore.gameObject.SetActive(true);
			this.lscore.transform.position = new Vector3(0.61f, 0.47f, 50f);
			this.lscore.fontSize = Mathf.CeilToInt(this.SCREEN_HEIGHT * 0.03f);
			this.coins.gameObject.SetActive(true);
			this.coins.transform.position = new Vector3(0.375f, 0.37f, 50f);
			this.coins.fontSize = Mathf.CeilToInt(this.SCREEN_HEIGHT * 0.03f);
			this.calculateAndShowScore();
			base.Invoke("delayScore", 0.5f);
			// A level unlocks only when the finished level equals the saved unlock count, so
			// replaying an earlier level unlocks nothing. Finishing level 3 with 3 unlocked moves
			// both currentLevel and the saved count to 4.
			if (GameController.currentLevel == PlayerPrefs.GetInt(GameEnums.LevelsUnlocked))
			{
				print("levels unlock...");
				GameController.currentLevel++;
				PlayerPrefs.SetInt(GameEnums.LevelsUnlocked, PlayerPrefs.GetInt(GameEnums.LevelsUnlocked) + 1);
			}
		}
	}

	private void delayScore()
	{
	}

	private void showadmob()
	{
		print("run actions level complete..");
		PromiseAdsManager.Instance.ShowAd(GameState.LEVEL_COMPLETE);
	}

	/// <summary>
	/// Called once per show from showLCpage, so the GameController totals and the saved Money grow
	/// once for each completed level.
	/// </summary>
	private void calculateAndShowScore()
	{
		// Level 2 with a roll of 300 gives 2300. Coins are added to the total on top of that. Only
		// this level's score is added to the saved Money, which the coins already hold.
		GameController.LEVELSCORE = GameController.currentLevel * 1000 + UnityEngine.Random.Range(100, 500);
		GameController.TOTALSCORE += GameController.LEVELSCORE + GameController.COINSCOLLECTED;
		this.tscore.text = string.Empty + GameController.TOTALSCORE;
		this.lscore.text = string.Empty + GameController.LEVELSCORE;
		this.coins.text = string.Empty + GameController.COINSCOLLECTED;
		PlayerPrefs.SetInt(GameEnums.Money, PlayerPrefs.GetInt(GameEnums.Money) + GameController.LEVELSCORE);
	}

	public void hideLCpage()
	{
		this.pageshown = false;
		this.blackbg.gameObject.SetActive(false);
		this.lcbg.gameObject.SetActive(false);
		this.lcstars.gameObject.SetActive(false);
		this.moregamesbtn.gameObject.SetActive(false);
		this.playnextbtn.gameObject.SetActive(false);
		this.homebtn.gameObject.SetActive(false);
		this.tscore.gameObject.SetActive(false);
		this.lscore.gameObject.SetActive(false);
		this.coins.gameObject.SetActive(false);
	}

	private void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			// Each button reacts only while its object is active, so clicks on the hidden page do
			// nothing. Play next and home both load MenuPage; only play next sets the static
			// MenuPage.islevelcomplete flag first.
			if (this.playnextbtn.GetScreenRect().Contains(Input.mousePosition) && this.playnextbtn.gameObject.activeInHierarchy)
			{
				MenuPage.islevelcomplete = true;
				Application.LoadLevel("MenuPage");
			}
			if (this.homebtn.GetScreenRect().Contains(Input.mousePosition) && this.homebtn.gameObject.activeInHierarchy)
			{
				Application.LoadLevel("MenuPage");
			}
			if (this.moregamesbtn.GetScreenRect().Contains(Input.mousePosition) && this.moregamesbtn.gameObject.activeInHierarchy)
			{
				PromiseAdsManager.Instance.ShowMoreGamesNew();
			}
		}
	}
}
