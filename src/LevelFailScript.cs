/*
 * Runs the level-fail overlay inside the gameplay scene. Start finds the dimming layer, the crash
 * panel and three buttons by name, scales them to the screen and hides them. Other code reaches
 * this instance through the static obj field and calls showLFpage, which reveals them and requests
 * a level-fail ad straight away. Update maps clicks on the visible buttons to a replay, the menu
 * or the more-games call.
 */
using System;
using UnityEngine;

public class LevelFailScript : MonoBehaviour
{
	private GUITexture blackbg;

	private GUITexture homeBtn;

	private GUITexture moregamesbtn;

	private int SCREEN_WIDTH;

	private int SCREEN_HEIGHT;

	private Color col;

	private GUITexture crashbg;

	private GUITexture closebtn;

	private GUITexture replaybtn;

	public static LevelFailScript obj;

	private void Start()
	{
		obj = this;
		this.SCREEN_WIDTH = Screen.width;
		this.SCREEN_HEIGHT = Screen.height;
		this.blackbg = GameObject.Find("blackbg").guiTexture;
		this.blackbg.pixelInset = new Rect(0f, 0f, this.SCREEN_WIDTH * 1.1f, this.SCREEN_HEIGHT);
		this.blackbg.transform.position = new Vector3(-0.01f, 0f, 10f);
		this.col = this.blackbg.color;
		this.col.a = 0f;
		this.blackbg.color = this.col;
		iTween.FadeTo(this.blackbg.gameObject, iTween.Hash(new object[]
		{
			"alpha",
			0.4f,
			"time",
			0.1f,
			"delay",
			0.1f
		}));
		this.crashbg = GameObject.Find("crashbg").guiTexture;
		this.crashbg.pixelInset = new Rect(0f, 0f, this.SCREEN_WIDTH * 0.5f, this.SCREEN_HEIGHT * 0.9f);
		this.crashbg.transform.position = new Vector3(0.25f, 0.1f, 11f);
		this.homeBtn = GameObject.Find("HomeBtn").guiTexture;
		this.homeBtn.pixelInset = new Rect(0f, 0f, this.SCREEN_WIDTH * 0.09f, this.SCREEN_WIDTH * 0.09f);
		this.homeBtn.transform.position = new Vector3(0.3f, 0.08f, 12f);
		this.moregamesbtn = GameObject.Find("moregames_texture").guiTexture;
		this.moregamesbtn.pixelInset = new Rect(0f, 0f, this.SCREEN_WIDTH * 0.09f, this.SCREEN_WIDTH * 0.09f);
		this.moregamesbtn.transform.position = new Vector3(0.61f, 0.08f, 12f);
		this.replaybtn = GameObject.Find("replaybtn").guiTexture;
		// Replay is the largest button, 15% of screen width on each side, and sits above the home
		// and more-games buttons near the middle of the screen.
		this.replaybtn.pixelInset = new Rect(0f, 0f, this.SCREEN_WIDTH * 0.15f, this.SCREEN_WIDTH * 0.15f);
		this.replaybtn.transform.position = new Vector3(0.44f, 0.3f, 12f);
		this.hideLFpage();
	}

	/// <summary>
	/// showLFpage has no guard, so each call requests another ad.
	/// </summary>
	public void showLFpage()
	{
		this.blackbg.gameObject.SetActive(true);
		this.crashbg.gameObject.SetActive(true);
		if (GameController.timeup)
		{
			// When time ran out, the crash panel's texture is replaced by the timeup image from
			// Resources. Nothing in this script sets it back, so it keeps that image for the rest
			// of the scene.
			this.crashbg.guiTexture.texture = (Resources.Load("timeup") as Texture2D);
		}
		this.homeBtn.gameObject.SetActive(true);
		this.moregamesbtn.gameObject.SetActive(true);
		this.replaybtn.gameObject.SetActive(true);
		this.showadmob();
	}

	private void showadmob()
	{
		print("run actions level fail..");
		PromiseAdsManager.Instance.ShowAd(GameState.LEVEL_FAIL);
	}

	public void hideLFpage()
	{
		this.blackbg.gameObject.SetActive(false);
		this.crashbg.gameObject.SetActive(false);
		this.homeBtn.gameObject.SetActive(false);
		this.moregamesbtn.gameObject.SetActive(false);
		this.replaybtn.gameObject.SetActive(false);
	}

	private void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			if (this.replaybtn.GetScreenRect().Contains(Input.mousePosition) && this.replaybtn.gameObject.activeInHierarchy)
			{
				// Replay builds the scene name from the current level, so level 3 reloads the
				// scene named level3.
				Application.LoadLevel("level" + GameController.currentLevel);
			}
			if (this.homeBtn.GetScreenRect().Contains(Input.mousePosition) && this.homeBtn.gameObject.activeInHierarchy)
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
