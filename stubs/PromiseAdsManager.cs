// Stand-in for the ad manager plug-in (not the ad service): it prints what it is asked to show,
// and asks for nothing once the no-ads purchase has been saved.
using UnityEngine;

public enum GameState { MENU, LEVEL_COMPLETE, LEVEL_FAIL }

public class PromiseAdsManager
{
	static readonly PromiseAdsManager instance = new PromiseAdsManager();

	public static PromiseAdsManager Instance { get { return instance; } }

	public void ShowAd(GameState state)
	{
		if (PlayerPrefs.GetString(GameEnums.NoAdsDone) != "true")
			Debug.Log("ads: show ad " + state);
	}

	public void ShowMoreGamesNew()
	{
		Debug.Log("ads: show more games");
	}
}
