/*
 * Draws a small texture button that toggles between full screen and a window, keeping the current
 * refresh rate.
 */
using UnityEngine;

public class JSwitchFS : MonoBehaviour
{
	private int winx;

	private int winy;

	private int fsx;

	private int fsy;

	private int refresh;

	public Texture2D toFS;

	public Texture2D toWin;

	private void Start()
	{
		Resolution currentResolution = Screen.currentResolution;
		fsx = currentResolution.width;
		fsy = currentResolution.height;
		refresh = currentResolution.refreshRate;
		winx = Screen.width;
		winy = Screen.height;
		if (Screen.fullScreen)
		{
			// When the game starts in full screen, the window size falls back to 640×480 if there
			// is room; otherwise it shrinks, so 600×500 gives 592×460.
			winx = ((winx >= 680) ? 640 : (winx - 8));
			winy = ((winy >= 520) ? 480 : (winy - 40));
		}
	}

	private void OnGUI()
	{
		if (GUI.Button(new Rect(16f, 16f, 34f, 24f), Screen.fullScreen ? toWin : toFS, GUIStyle.none))
		{
			if (Screen.fullScreen)
			{
				Screen.SetResolution(winx, winy, false, refresh);
			}
			else
			{
				Screen.SetResolution(fsx, fsy, true, refresh);
			}
		}
	}
}
