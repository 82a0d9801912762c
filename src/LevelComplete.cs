/*
 * After 1.5 seconds it logs a placeholder ad message, and an IMGUI button returns to the DummyMenu
 * scene.
 */
using UnityEngine;

public class LevelComplete : MonoBehaviour
{
	private GameObject promo;

	private void Start()
	{
		base.Invoke("ShowAdd", 1.5f);
	}

	private void ShowAdd()
	{
		print("add for level complet...");
	}

	private void OnGUI()
	{
		if (GUI.Button(new Rect(50f, 50f, 100f, 100f), "gotoMenu"))
		{
			Application.LoadLevel("DummyMenu");
		}
	}
}
