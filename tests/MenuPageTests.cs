/*
 * Walks the MenuPage scene through its timed page moves with scripted clicks and waits. It checks
 * which buttons exist, where pages come to rest, which scenes load, the truck page's locks and
 * purchases, and the cash store's billing answers. Two script constants chain the steps that reach
 * the level select and the truck page, so tests can start from there.
 */
using UnityEngine;
using Xunit;

/// <summary>The MenuPage scene's pages and its cash store.</summary>
public class MenuPageTests
{
	/// <summary>
	/// ToTruckPage extends this script: 3 s for the main page, PlayBtn, then 2 s, followed by
	/// level1 and 2.5 s for the truck page.
	/// </summary>
	const string ToLevelSelect = "wait 3\nclick PlayBtn\nwait 2";
	const string ToTruckPage = ToLevelSelect + "\nclick level1\nwait 2.5";

	[Fact]
	public void TheMainPageOpensItsPagesAndComesHome()
	{
		Play.Start("MenuPage");
		Play.Run("wait 3");
		Assert.True(Play.Printed("ads: show ad MENU"));
		Play.Run("click SettingBtn\nwait 2.5");
		Assert.False(Play.Find("PlayBtn"));
		// Precision 2 rounds to hundredths, so -1.504 passes and -1.51 fails.
		Assert.Equal(-1.5f, Play.Find("Home_setting").transform.position.y, 2);
		Play.Run("click Home_setting\nwait 3\nclick StoreBtn\nwait 3");
		Assert.False(Play.Find("Home_setting"));
		Assert.Equal(-4.1f, Play.Find("BuyBtn1").transform.position.x, 2);
		Play.Run("click Home_store\n" + ToLevelSelect);
		// Going home from the store reloads MenuPage, which makes the second counted load.
		Assert.Equal(2, Play.Count("loaded scene MenuPage"));
		Assert.Equal(0f, Play.Find("level_all").transform.position.x, 2);
		Play.Run("click Home_Selectlevel\nwait 3\nclick MoregamesBtn");
		Assert.Equal(3, Play.Count("loaded scene MenuPage"));
		Assert.True(Play.Printed("ads: show more games"));
	}

	[Fact]
	public void UnlockedLevelsOpenTheTruckPageLockedOnesDoNothingAndPagesTurn()
	{
		Play.Start("MenuPage", () => PlayerPrefs.SetInt(GameEnums.LevelsUnlocked, 4));
		Play.Run(ToLevelSelect + "\nclick Next_Selectlevel\nwait 1.5");
		// Next brings levels_2 to y 0 and drops levels_1 to -10, and Prew reverses the move.
		Assert.Equal(0f, Play.Find("levels_2").transform.position.y, 2);
		Assert.Equal(-10f, Play.Find("levels_1").transform.position.y, 2);
		Play.Run("click Prew_Selectlevel\nwait 1.5");
		Assert.Equal(0f, Play.Find("levels_1").transform.position.y, 2);
		Play.Run("click Next_Selectlevel\nwait 1.5\nclick level5\nwait 2.5");
		// With four levels unlocked, clicking level5 opens no truck page, so Play_Upgrade does not
		// exist.
		Assert.False(Play.Find("Play_Upgrade"));
		Play.Run("click level4\nwait 2.5");
		Assert.Equal(4, MenuPage.Levelnumber);
		Play.Run("click Play_Upgrade");
		Assert.Equal("level4", Application.loadedLevelName);
		Assert.Equal(4, GameController.currentLevel);
	}

	[Fact]
	public void TheTruckPageShowsLocksAndBuysATruckWithEnoughMoney()
	{
		Play.Start("MenuPage", () => PlayerPrefs.SetInt(GameEnums.Money, 50000));
		Play.Run(ToTruckPage);
		Assert.Equal("50000", Play.Get<GUIText>("Cash").text);
		Play.Run("click Next_Upgrade\nwait 1");
		Assert.Equal(1f, Play.Alpha("lock2_train"), 2);
		Assert.True(Play.Find("cost2_train"));
		Assert.False(Play.Find("Play_Upgrade"));
		Play.Run("click Buy_Upgrade\nwait 1");
		// 50000 minus the 40000 price leaves 10000. The unlock is saved as the string "true",
		// truck 2 becomes selected, and its lock fades out as the truck fades in.
		Assert.Equal(10000, PlayerPrefs.GetInt(GameEnums.Money));
		Assert.Equal("true", PlayerPrefs.GetString(GameEnums.Truck2unlocked));
		Assert.Equal(2, Upgrade.truckNo);
		Assert.Equal("10000", Play.Get<GUIText>("Cash").text);
		Assert.Equal(1f, Play.Alpha("train_2"), 2);
		Assert.Equal(0f, Play.Alpha("lock2_train"), 2);
		Play.Run("click Play_Upgrade");
		Assert.Equal("help", Application.loadedLevelName);
	}

	[Fact]
	public void CashPacksAskBillingWhichAnswersUnpaidUntilATestPays()
	{
		Play.Start("MenuPage");
		Play.Run("wait 3\nclick StoreBtn\nwait 3\nclick BuyBtn1");
		// Without a test payment, billing answers not paid and the money stays 0.
		Assert.True(Play.Printed(": not paid"));
		Assert.Equal(0, PlayerPrefs.GetInt(GameEnums.Money));
		// Marks the last requested product as paid, so clicking the same button again grants it:
		// 40000 money for BuyBtn1, and NoAdsDone for BuyBtn5.
		GoogleIAB.SetPaidForTest(GoogleIAB.lastRequested);
		Play.Run("click BuyBtn1");
		Assert.Equal(40000, PlayerPrefs.GetInt(GameEnums.Money));
		Play.Run("click BuyBtn5");
		Assert.NotEqual("true", PlayerPrefs.GetString(GameEnums.NoAdsDone));
		GoogleIAB.SetPaidForTest(GoogleIAB.lastRequested);
		Play.Run("click BuyBtn5");
		Assert.Equal("true", PlayerPrefs.GetString(GameEnums.NoAdsDone));
		// Clearing the output leaves only prints from going home, and with NoAdsDone set none of
		// them may contain "show ad".
		Engine.Output.Clear();
		Play.Run("click Home_store\nwait 1");
		Assert.Equal(1, Play.Count("loaded scene MenuPage"));
		Assert.False(Play.Printed("show ad"));
	}

	[Fact]
	public void BuyingWithoutEnoughMoneyShowsTheBannerAndKeepsTheMoney()
	{
		Play.Start("MenuPage", () => PlayerPrefs.SetInt(GameEnums.Money, 39999));
		Play.Run(ToTruckPage + "\nclick Next_Upgrade\nwait 1\nclick Buy_Upgrade\nwait 1");
		// One second after the refused buy the banner sits between y 1 and 1.1, and 1.5 s later it
		// is back at y 10. At 39999 (one short of 40000) both the money and Truck2unlocked stay
		// unchanged.
		Assert.InRange(Play.Find("not_enougMoney").transform.position.y, 1f, 1.1f);
		Play.Run("wait 1.5");
		Assert.Equal(10f, Play.Find("not_enougMoney").transform.position.y, 2);
		Assert.Equal(39999, PlayerPrefs.GetInt(GameEnums.Money));
		Assert.Equal("false", PlayerPrefs.GetString(GameEnums.Truck2unlocked));
	}

	[Fact]
	public void TheMenuOpensOnLevelSelectAfterALevelIsCompleted()
	{
		Play.Start("MenuPage", () => MenuPage.islevelcomplete = true);
		Play.Run("wait 2");
		Assert.Equal(0f, Play.Find("level_all").transform.position.x, 2);
		Assert.False(Play.Find("PlayBtn"));
	}
}
