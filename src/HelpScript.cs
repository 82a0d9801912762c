/*
 * Plays a timed slideshow of five full-screen help images and waits for a click to leave. Start
 * stretches each image over the whole screen and queues iTween fades that are ordered only by
 * their delays. Screen N starts fading in at 2(N−1) seconds and starts fading out one second
 * later, while the fifth screen stays up. Update counts frames in timer; on a click it either
 * starts level1 or returns to the menu, depending on the static run_from_menu flag.
 */
using UnityEngine;

public class HelpScript : MonoBehaviour
{
	private GUITexture hscreen_1;

	private GUITexture hscreen_2;

	private GUITexture hscreen_3;

	private GUITexture hscreen_4;

	private GUITexture hscreen_5;

	private int timer;

	private Color col;

	private GUITexture loadingpage;

	private void Start()
	{
		this.loadingpage = GameObject.Find("loading").guiTexture;
		this.loadingpage.pixelInset = new Rect(0f, 0f, Screen.width, Screen.height);
		// A z of 100 draws the loading image in front of the help screens at z 0; it stays hidden
		// until a click starts the level.
		this.loadingpage.transform.position = new Vector3(0f, 0f, 100f);
		this.loadingpage.gameObject.SetActive(false);
		this.hscreen_1 = GameObject.Find("help_01").guiTexture;
		this.hscreen_1.pixelInset = new Rect(0f, 0f, Screen.width, Screen.height);
		this.hscreen_1.transform.position = new Vector3(0f, 0f, 0f);
		this.hscreen_2 = GameObject.Find("help_02").guiTexture;
		this.hscreen_2.pixelInset = new Rect(0f, 0f, Screen.width, Screen.height);
		this.hscreen_2.transform.position = new Vector3(0f, 0f, 0f);
		this.hscreen_3 = GameObject.Find("help_03").guiTexture;
		this.hscreen_3.pixelInset = new Rect(0f, 0f, Screen.width, Screen.height);
		this.hscreen_3.transform.position = new Vector3(0f, 0f, 0f);
		this.hscreen_4 = GameObject.Find("help_04").guiTexture;
		this.hscreen_4.pixelInset = new Rect(0f, 0f, Screen.width, Screen.height);
		this.hscreen_4.transform.position = new Vector3(0f, 0f, 0f);
		this.hscreen_5 = GameObject.Find("help_05").guiTexture;
		this.hscreen_5.pixelInset = new Rect(0f, 0f, Screen.width, Screen.height);
		this.hscreen_5.transform.position = new Vector3(0f, 0f, 0f);
		// All nine fades are queued at once, so their order comes only from the delay values;
		// changing one delay or time can make neighbouring screens overlap.
		iTween.FadeTo(this.hscreen_1.gameObject, iTween.Hash(new object[]
		{
			"alpha",
			1,
			"time",
			1f,
			"delay",
			0
		}));
		iTween.FadeTo(this.hscreen_1.gameObject, iTween.Hash(new object[]
		{
			"alpha",
			0,
			"time",
			1f,
			"delay",
			1
		}));
		iTween.FadeTo(this.hscreen_2.gameObject, iTween.Hash(new object[]
		{
			"alpha",
			1,
			"time",
			1f,
			"delay",
			2
		}));
		iTween.FadeTo(this.hscreen_2.gameObject, iTween.Hash(new object[]
		{
			"alpha",
			0,
			"time",
			1f,
			"delay",
			3
		}));
		iTween.FadeTo(this.hscreen_3.gameObject, iTween.Hash(new object[]
		{
			"alpha",
			1,
			"time",
			1f,
			"delay",
			4
		}));
		iTween.FadeTo(this.hscreen_3.gameObject, iTween.Hash(new object[]
		{
			"alpha",
			0,
			"time",
			1f,
			"delay",
			5
		}));
		iTween.FadeTo(this.hscreen_4.gameObject, iTween.Hash(new object[]
		{
			"alpha",
			1,
			"time",
			1f,
			"delay",
			6
		}));
		iTween.FadeTo(this.hscreen_4.gameObject, iTween.Hash(new object[]
		{
			"alpha",
			0,
			"time",
			1f,
			"delay",
			7
		}));
		iTween.FadeTo(this.hscreen_5.gameObject, iTween.Hash(new object[]
		{
			"alpha",
			1,
			"time",
			1f,
			"delay",
			8
		}));
	}

	private void Update()
	{
		// timer stops at 501, so it cannot overflow. It counts frames, so the 350 threshold is a
		// frame count whose length in seconds depends on frame rate.
		if (this.timer <= 500)
		{
			this.timer++;
		}
		if (Input.GetMouseButtonDown(0))
		{
			if (!GameController.run_from_menu)
			{
				this.loadingpage.gameObject.SetActive(true);
				Application.LoadLevel("level1");
			}
			if (GameController.run_from_menu && this.timer > 350)
			{
				Application.LoadLevel("MenuPage");
			}
		}
	}
}
