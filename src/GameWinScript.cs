/*
 * Shows the win screen. Start finds the home and more-games buttons and three score labels by
 * name, sizes and places them relative to the screen, then computes the score once. Update polls
 * left clicks and sends them either to the menu scene or to the more-games call. Scores live in
 * static GameController fields, so this screen adds to a total that is kept across scenes.
 */
using System;
using UnityEngine;

public class GameWinScript : MonoBehaviour
{
	private GUITexture moregamesbtn;

	private int SCREEN_WIDTH;

	private int SCREEN_HEIGHT;

	private GUITexture closebtn;

	private GUITexture replaybtn;

	private GUITexture lccar;

	private GUITexture homebtn;

	private GUIText tscore;

	private GUIText lscore;

	private GUIText coins;

	private GUITexture pagebg;

	private void Start()
	{
		this.SCREEN_WIDTH = Screen.width;
		this.SCREEN_HEIGHT = Screen.height;
		this.moregamesbtn = GameObject.Find("moregames_lc").guiTexture;
		// Both sides scale with screen width, so the button stays near square; at 1280 pixels wide
		// it is about 118 by 122 pixels.
		this.moregamesbtn.pixelInset = new Rect(0f, 0f, this.SCREEN_WIDTH * 0.092f, this.SCREEN_WIDTH * 0.095f);
		this.moregamesbtn.transform.position = new Vector3(0.29f, 0.05f, 2f);
		this.homebtn = GameObject.Find("homebtn_texture").guiTexture;
		this.homebtn.pixelInset = new Rect(0f, 0f, this.SCREEN_WIDTH * 0.092f, this.SCREEN_WIDTH * 0.095f);
		this.homebtn.transform.position = new Vector3(0.67f, 0.05f, 2f);
		this.tscore = GameObject.Find("TotalScore").guiText;
		this.tscore.fontSize = Mathf.CeilToInt(this.SCREEN_HEIGHT * 0.05f);
		this.lscore = GameObject.Find("LevelScore").guiText;
		this.lscore.fontSize = Mathf.CeilToInt(this.SCREEN_HEIGHT * 0.05f);
		this.coins = GameObject.Find("Coins").guiText;
		this.coins.fontSize = Mathf.CeilToInt(this.SCREEN_HEIGHT * 0.05f);
		this.tscore.gameObject.SetActive(true);
		this.tscore.transform.position = new Vector3(0.635f, 0.272f, 3f);
		this.lscore.transform.position = new Vector3(0.645f, 0.425f, 3f);
		this.coins.transform.position = new Vector3(0.42f, 0.32f, 3f);
		this.calculateAndShowScore();
	}

	private void calculateAndShowScore()
	{
		// Integer Random.Range excludes the upper bound, so the roll is 100 to 499; level 5 with a
		// roll of 250 scores 5250. Coins are shown here but not added to the total.
		GameController.LEVELSCORE = GameController.currentLevel * 1000 + UnityEngine.Random.Range(100, 500);
		GameController.TOTALSCORE += GameController.LEVELSCORE;
		this.tscore.text = string.Empty + GameController.TOTALSCORE;
		this.lscore.text = string.Empty + GameController.LEVELSCORE;
		this.coins.text = string.Empty + GameController.COINSCOLLECTED;
	}

	private void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			if (this.homebtn.GetScreenRect().Contains(Input.mousePosition))
			{
				Application.LoadLevel("MenuPage");
			}
			if (this.moregamesbtn.GetScreenRect().Contains(Input.mousePosition))
			{
				PromiseAdsManager.Instance.ShowMoreGamesNew();
			}
		}
	}
}
