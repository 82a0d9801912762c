/*
 * Debug screen: two IMGUI buttons load the LevelFail or LevelComplete scenes directly, and Start
 * only logs a message.
 */
using UnityEngine;

public class Ingame : MonoBehaviour
{
	private void Start()
	{
		print("add for IngamePlay..........");
	}

	private void Update()
	{
	}

	private void OnGUI()
	{
		if (GUI.Button(new Rect(50f, 50f, 100f, 100f), "LevelFail"))
		{
			Application.LoadLevel("LevelFail");
		}
		if (GUI.Button(new Rect(200f, 50f, 100f, 100f), "LevelComplete"))
		{
			Application.LoadLevel("LevelComplete");
		}
	}
}
