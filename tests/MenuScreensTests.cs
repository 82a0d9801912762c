/*
 * Drives the old menu, garage, settings, store and help scenes with scripted clicks and waits. It
 * checks labels, camera and popup positions, saved preferences, audio volume, slide alphas and
 * which scene loads next. Label and X are helpers that read a GUIText's text and an object's world
 * x.
 */
using UnityEngine;
using Xunit;

/// <summary>The old menu with its backdrop and wheel, the garage, settings, store and help.</summary>
public class MenuScreensTests
{
	static string Label(string name) { return Play.Get<GUIText>(name).text; }

	static float X(string name) { return Play.Find(name).transform.position.x; }

	[Fact]
	public void TheOldMenuShowsTheCoinsAndLoadsItsScenes()
	{
		Play.Start("menu", () => PlayerPrefs.SetInt(GameEnums.Money, 1234));
		Play.Run("wait 3");
		Assert.Equal("1234", Label("Coins"));
		Play.Run("click play_texture");
		Assert.Equal("selectlevel", Application.loadedLevelName);
		Play.Start("menu");
		Play.Run("wait 3\nclick helpbutton");
		Assert.Equal("help", Application.loadedLevelName);
		// Opening help from the old menu sets run_from_menu, which the help test further down
		// presets to make help ignore early clicks.
		Assert.True(GameController.run_from_menu);
		Play.Start("menu");
		Play.Run("wait 3\nclick settings_texture");
		Assert.Equal("settings", Application.loadedLevelName);
	}

	[Fact]
	public void TheGarageMovesBetweenTrucksBuysAndSelectsThem()
	{
		Play.Start("selectlevel", () => PlayerPrefs.SetInt(GameEnums.Money, 100000));
		Play.Run("wait 1.5");
		Assert.Equal("SELECTED", Label("statusbutton"));
		Assert.Equal("FREE", Label("statusbutton2"));
		// Forward moves the camera to about x -253.46 and shows truck 2's price and BUY, and back
		// returns it to about -243.55.
		Play.Run("click farward_texture\nwait 1.5");
		Assert.Equal(-253.46f, X("Main Camera"), 1);
		Assert.Equal("$ 40000", Label("statusbutton2"));
		Assert.Equal("BUY", Label("statusbutton"));
		Play.Run("click back_texture\nwait 1.5");
		Assert.Equal(-243.55f, X("Main Camera"), 1);
		Assert.Equal("FREE", Label("statusbutton2"));
		Play.Run("click farward_texture\nwait 1.5\nclick Truck_2");
		Assert.Equal("PURCHASED", Label("statusbutton"));
		// Buying truck 2 from 100000 leaves 60000, saves SAVEDTRUCK as 2 and updates the Coins
		// label.
		Assert.Equal(60000, PlayerPrefs.GetInt(GameEnums.Money));
		Assert.Equal(2, PlayerPrefs.GetInt("SAVEDTRUCK"));
		Assert.Equal("60000", Label("Coins"));
		// A second click on the bought truck selects it and loads help, while Truck_1 loads level1
		// directly.
		Play.Run("click Truck_2");
		Assert.Equal(2, Upgrade.truckNo);
		Assert.Equal("help", Application.loadedLevelName);
		Engine.LoadScene("selectlevel");
		Play.Run("wait 1.5\nclick Truck_1");
		Assert.Equal(1, Upgrade.truckNo);
		Assert.Equal("level1", Application.loadedLevelName);
		Engine.LoadScene("selectlevel");
		Play.Run("wait 1.5\nclick homebtn_texture");
		Assert.Equal("menu", Application.loadedLevelName);
	}

	[Fact]
	public void ATruckTooDearStaysLockedAndTheSelectedOneShowsSelected()
	{
		Play.Start("selectlevel", () => PlayerPrefs.SetInt(GameEnums.Money, 39999));
		Play.Run("wait 1.5\nclick farward_texture\nwait 1.5\nclick Truck_2");
		// At 39999 the buy is refused: the status shows LOCKED, the money is unchanged and no
		// SAVEDTRUCK key is written.
		Assert.Equal("LOCKED", Label("statusbutton"));
		Assert.Equal(39999, PlayerPrefs.GetInt(GameEnums.Money));
		Assert.False(PlayerPrefs.HasKey("SAVEDTRUCK"));
		Upgrade.truckNo = 2;
		PlayerPrefs.SetInt("SAVEDTRUCK", 2);
		Engine.LoadScene("selectlevel");
		Play.Run("wait 1.5\nclick farward_texture");
		// With truck 2 saved as the chosen truck before the reload, its status reads SELECTED.
		Assert.Equal("SELECTED", Label("statusbutton"));
	}

	[Fact]
	public void SettingsToggleSoundResetWithTheirPopupAndClose()
	{
		Play.Start("settings", () =>
		{
			PlayerPrefs.SetInt(GameEnums.Money, 5000);
			PlayerPrefs.SetInt(GameEnums.LevelsUnlocked, 5);
		});
		Play.Run("wait 1.5\nclick sundon");
		Assert.Equal(0f, AudioListener.volume);
		Play.Run("click sundoff");
		Assert.Equal(1f, AudioListener.volume);
		Play.Run("click reset_texture");
		// The popup's yes button moves to x 0.27 when the popup opens, and after either answer it
		// is back at -2.
		Assert.Equal(0.27f, X("popup_yes"), 2);
		Play.Run("click popup_yes");
		// Yes zeroes money and score, sets SAVEDTRUCK to 1 and drops LevelsUnlocked from 5 to 1.
		Assert.Equal(0, PlayerPrefs.GetInt(GameEnums.Money));
		Assert.Equal(0, PlayerPrefs.GetInt(GameEnums.Score));
		Assert.Equal(1, PlayerPrefs.GetInt("SAVEDTRUCK"));
		Assert.Equal(1, PlayerPrefs.GetInt(GameEnums.LevelsUnlocked));
		Assert.Equal(-2f, X("popup_yes"));
		Play.Run("click reset_texture\nclick popup_no");
		Assert.Equal(-2f, X("popup_no"));
		Play.Run("click close_texture");
		Assert.Equal("menu", Application.loadedLevelName);
	}

	[Fact]
	public void WhileTheResetPopupIsOpenSoundAndCloseDoNothing()
	{
		Play.Start("settings");
		// While the reset popup is open, sundon leaves the volume at 1 and close_texture loads
		// nothing.
		Play.Run("wait 1.5\nclick reset_texture\nclick sundon\nclick close_texture");
		Assert.Equal(1f, AudioListener.volume);
		Assert.Equal("settings", Application.loadedLevelName);
	}

	[Fact]
	public void TheStorePagesHomeLoadsTheMenu()
	{
		Play.Start("store");
		Play.Run("wait 0.1\nclick homebtn_texture");
		Assert.Equal("menu", Application.loadedLevelName);
	}

	[Fact]
	public void HelpFadesItsSlidesInTurnAndAClickStartsLevelOne()
	{
		Play.Start("help");
		Play.Run("wait 1");
		// The slides fade in turn. After 1 s help_01 is full and help_02 clear, after 3 s they
		// have swapped, and after 9.2 s help_05 is full and help_04 gone. A click then loads
		// level1.
		Assert.Equal(1f, Play.Alpha("help_01"), 1);
		Assert.Equal(0f, Play.Alpha("help_02"), 2);
		Play.Run("wait 2");
		Assert.Equal(0f, Play.Alpha("help_01"), 1);
		Assert.Equal(1f, Play.Alpha("help_02"), 1);
		Play.Run("wait 6.2");
		Assert.Equal(0f, Play.Alpha("help_04"), 1);
		Assert.Equal(1f, Play.Alpha("help_05"), 2);
		Play.Run("click 640 360");
		Assert.Equal("level1", Application.loadedLevelName);
	}

	[Fact]
	public void HelpFromTheMenuIgnoresClicksForItsFirst350Frames()
	{
		Play.Start("help", () => GameController.run_from_menu = true);
		// Waits 340 steps of Engine.Step directly, so a click lands inside the 350-frame lock. A
		// further 0.2 s ends the lock, and the next click loads MenuPage.
		Engine.Wait(340 * Engine.Step);
		Play.Run("click 640 360");
		Assert.Equal("help", Application.loadedLevelName);
		Play.Run("wait 0.2\nclick 640 360");
		Assert.Equal("MenuPage", Application.loadedLevelName);
	}

	[Fact]
	public void TheBackdropScrollsAndWrapsAndTheDecorWheelTurns()
	{
		Play.Start("menu");
		Play.Run("wait 0.2");
		// The backdrop is at x -245 after 0.2 s and at -407 after another 1.08 s, a drop of 162
		// (150 units/s if the speed is steady). One 0.02 s step later it has wrapped to -215.
		Assert.Equal(-245f, X("CityBackdrop"), 2);
		Assert.Equal(40f, Play.Find("DecorWheel").transform.eulerAngles.z, 2);
		Play.Run("wait 1.08");
		Assert.Equal(-407f, X("CityBackdrop"), 2);
		Play.Run("wait 0.02");
		Assert.Equal(-215f, X("CityBackdrop"), 2);
	}
}
