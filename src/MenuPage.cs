/*
 * Runs a single menu scene that switches between five panels: main menu, settings, store, level
 * select and a truck upgrade screen. Each panel has an In method, which activates its root and
 * tweens its parts onto the screen with staggered delays, and an Out method, which deactivates the
 * root and snaps the parts off-screen with near-zero tween times. Awake seeds default progress in
 * PlayerPrefs and hides every panel, then Start opens either the main menu or level select,
 * depending on a static flag. Update casts a ray on each left click and dispatches on the name of
 * the hit collider. The static Levelnumber and Trainnumber track the chosen level and truck page
 * and are handed on to GameController.currentLevel and Upgrade.truckNo.
 */
using UnityEngine;

/// <summary>
/// Almost all references are inspector-assigned per-panel objects. The exceptions are Cash, which
/// is looked up by name when the upgrade panel opens, and the lock and level objects, which are
/// looked up by name during level select.
/// </summary>
public class MenuPage : MonoBehaviour
{
	/// <summary>
	/// Root objects of the five panels. Deactivating a root in its Out method also takes its
	/// children's colliders out of Update's raycasts, because Unity does not hit colliders on
	/// inactive objects.
	/// </summary>
	public GameObject menuPages;
	public GameObject settingPages;
	public GameObject storePages;
	public GameObject selectLevelPages;
	public GameObject upgradePages;
	/// <summary>
	/// Main menu parts. They rest off-screen at x 10 or x -10 after MenuPageOutAnimation and slide
	/// to the x values set in MenuPageInAnimation.
	/// </summary>
	public GameObject menu_bg;
	public GameObject charactor_menu;
	public GameObject title_menu;
	public GameObject play_menu;
	public GameObject setting_menu;
	public GameObject store_menu;
	public GameObject moreGames_menu;
	public GameObject setting_bg;
	public GameObject home_setting;
	public GameObject sound_setting;
	public GameObject more_setting;
	public GameObject store_bg;
	public GameObject home_store;
	public GameObject moreGames_store;
	/// <summary>
	/// Store buttons. The first four slide along x into a row, while buyBtn5 moves along y instead.
	/// </summary>
	public GameObject buyBtn1;
	public GameObject buyBtn2;
	public GameObject buyBtn3;
	public GameObject buyBtn4;
	public GameObject buyBtn5;
	public GameObject selectLevel_bg;
	/// <summary>
	/// level_all is the container slid in from x -15. levels_1 to levels_5 are pages that the next
	/// and previous buttons swap by moving one to y -10 and the other to y 0.
	/// </summary>
	public GameObject level_all;
	public GameObject levels_1;
	public GameObject levels_2;
	public GameObject levels_3;
	public GameObject levels_4;
	public GameObject levels_5;
	public GameObject home_selectLevel;
	public GameObject moreGames_selectLevel;
	public GameObject next_selectLevel;
	public GameObject prew_selectLevel;
	public GameObject upgrade_bg;
	public GameObject trains_upgrade;
	public GameObject play_upgrade;
	public GameObject buy_upgrade;
	public GameObject home_upgrade;
	public GameObject moreGames_upgrade;
	public GameObject next_upgrade;
	public GameObject prew_upgrade;
	public GameObject moneybg_upgrade;
	/// <summary>
	/// Parked at y 10 when hidden; a failed purchase slides it to y 1, and NotEnoughMoney moves it
	/// back.
	/// </summary>
	public GameObject not_enougMoney;
	/// <summary>
	/// Found by name in UPInAnimation, so the Buy_Upgrade branch relies on the upgrade panel having
	/// been opened first in this scene load.
	/// </summary>
	private GameObject Cash;
	/// <summary>
	/// Static, so it keeps its value across Application.LoadLevel. When true at Start, the scene
	/// opens on level select instead of the main menu, and the flag is then cleared.
	/// </summary>
	public static bool islevelcomplete;
	/// <summary>
	/// Truck page shown on the upgrade screen, kept between 1 and 5 by the Next_Upgrade and
	/// Prew_Upgrade guards.
	/// </summary>
	public static int Trainnumber;
	/// <summary>
	/// Selected level, but the level-select next and previous buttons also step it as the page
	/// index, from 1 to 5.
	/// </summary>
	public static int Levelnumber;
	/// <summary>
	/// Truck art. It is hidden by fading alpha to 0 rather than by deactivation, so each truck is
	/// shown again with a fade to alpha 1.
	/// </summary>
	public GameObject train_1;
	public GameObject train_2;
	public GameObject train_3;
	public GameObject train_4;
	public GameObject train_5;
	/// <summary>
	/// Lock overlays for trucks 2 to 5; truck 1 has none and is treated as owned.
	/// </summary>
	public GameObject lock2_train;
	public GameObject lock3_train;
	public GameObject lock4_train;
	public GameObject lock5_train;
	/// <summary>
	/// Price labels for trucks 2 to 5. Unlike the art, they are shown and hidden with SetActive.
	/// </summary>
	public GameObject cost2_train;
	public GameObject cost3_train;
	public GameObject cost4_train;
	public GameObject cost5_train;
	/// <summary>
	/// Full scale target that pops the title in during MenuPageInAnimation.
	/// </summary>
	private readonly Vector3 _vectorToScaleTo = new Vector3(1f, 1f, 1f);
	/// <summary>
	/// Zero scale used to collapse the title while the main menu is hidden.
	/// </summary>
	private readonly Vector3 _scaleTitle = new Vector3(0f, 0f, 0f);
	/// <summary>
	/// Runs on each load of this scene, including the reloads done by the Home buttons, so its
	/// resets and hides repeat every time.
	/// </summary>
	private void Awake()
	{
		// Awake runs on each reload, so these statics go back to page 1 every time the scene is
		// reloaded.
		MenuPage.Trainnumber = 1;
		MenuPage.Levelnumber = 1;
		// Unlock state is seeded before the Out animations run, because those, through
		// HideTrains, re-hide the truck art that Initiateplayerpref's lock handling touches.
		this.Initiateplayerpref();
		this.Initiateplayerpref();
		// Every panel is hidden here so that Start can reveal exactly one of them.
		this.MenuPageOutAnimation();
		this.SettingOutAnimation();
		this.StoreOutAnimation();
		this.SLOutAnimation();
		this.UPOutAnimation();
	}
	/// <summary>
	/// Picks the opening panel and requests a menu-state ad once per scene load.
	/// </summary>
	private void Start()
	{
		// The flag is cleared before level select opens, so a later plain reload falls back to the
		// main menu.
		if (!MenuPage.islevelcomplete)
		{
			this.MenuPageInAnimation();
		}
		else
		{
			MenuPage.islevelcomplete = false;
			this.SLInAnimation();
		}
		PromiseAdsManager.Instance.ShowAd(GameState.MENU);
	}
	/// <summary>
	/// Reveals the main menu. The background fades in from 0.1s, the title springs to full scale at
	/// 1s, and the buttons slide in at 1.2s, 1.4s, 1.6s and 1.8s, so they arrive one after another.
	/// </summary>
	private void MenuPageInAnimation()
	{
		this.menuPages.SetActive(true);
		iTween.FadeTo(this.menu_bg.gameObject, iTween.Hash(new object[]
		{
			"alpha",
			1f,
			"time",
			1,
			"delay",
			0.1f
		}));
		iTween.ScaleTo(this.title_menu.gameObject, iTween.Hash(new object[]
		{
			"scale",
			this._vectorToScaleTo,
			"time",
			1f,
			"delay",
			1,
			"easeType",
			"spring"
		}));
		iTween.MoveTo(this.charactor_menu.gameObject, iTween.Hash(new object[]
		{
			"x",
			4.5f,
			"time",
			1,
			"delay",
			1f
		}));
		iTween.MoveTo(this.setting_menu.gameObject, iTween.Hash(new object[]
		{
			"x",
			-6.1f,
			"time",
			1f,
			"delay",
			1.2f,
			"easetype",
			"spring"
		}));
		iTween.MoveTo(this.store_menu.gameObject, iTween.Hash(new object[]
		{
			"x",
			-6.1f,
			"time",
			1f,
			"delay",
			1.4f,
			"easetype",
			"spring"
		}));
		iTween.MoveTo(this.play_menu.gameObject, iTween.Hash(new object[]
		{
			"x",
			-4.6f,
			"time",
			1f,
			"delay",
			1.6f,
			"easetype",
			"easeOutExpo"
		}));
		iTween.MoveTo(this.moreGames_menu.gameObject, iTween.Hash(new object[]
		{
			"x",
			-6.1f,
			"time",
			1f,
			"delay",
			1.8f,
			"easetype",
			"spring"
		}));
	}
	/// <summary>
	/// Hides the main menu at once. The 0.001s tweens act as instant jumps to the off-screen x
	/// positions, and the title is scaled to zero.
	/// </summary>
	private void MenuPageOutAnimation()
	{
		this.menuPages.SetActive(false);
		iTween.FadeTo(this.menu_bg.gameObject, iTween.Hash(new object[]
		{
			"alpha",
			0,
			"time",
			0.001f
		}));
		iTween.ScaleTo(this.title_menu.gameObject, iTween.Hash(new object[]
		{
			"scale",
			this._scaleTitle,
			"time",
			0.001
		}));
		iTween.MoveTo(this.charactor_menu.gameObject, iTween.Hash(new object[]
		{
			"x",
			10f,
			"time",
			0.001f
		}));
		iTween.MoveTo(this.setting_menu.gameObject, iTween.Hash(new object[]
		{
			"x",
			-10f,
			"time",
			0.001f
		}));
		iTween.MoveTo(this.store_menu.gameObject, iTween.Hash(new object[]
		{
			"x",
			-10f,
			"time",
			0.001f
		}));
		iTween.MoveTo(this.play_menu.gameObject, iTween.Hash(new object[]
		{
			"x",
			-10f,
			"time",
			0.001f
		}));
		iTween.MoveTo(this.moreGames_menu.gameObject, iTween.Hash(new object[]
		{
			"x",
			-10f,
			"time",
			0.001f
		}));
	}
	/// <summary>
	/// Reveals the settings panel, with the background fading in and the three buttons springing up
	/// to y -1.5 after 1s to 1.2s delays.
	/// </summary>
	private void SettingInAnimation()
	{
		this.settingPages.SetActive(true);
		iTween.FadeTo(this.setting_bg.gameObject, iTween.Hash(new object[]
		{
			"alpha",
			1f,
			"time",
			1,
			"delay",
			0.1f
		}));
		iTween.MoveTo(this.more_setting.gameObject, iTween.Hash(new object[]
		{
			"y",
			-1.5f,
			"time",
			1f,
			"delay",
			1.2f,
			"easetype",
			"spring"
		}));
		iTween.MoveTo(this.home_setting.gameObject, iTween.Hash(new object[]
		{
			"y",
			-1.5f,
			"time",
			1f,
			"delay",
			1f,
			"easetype",
			"spring"
		}));
		iTween.MoveTo(this.sound_setting.gameObject, iTween.Hash(new object[]
		{
			"y",
			-1.5f,
			"time",
			1f,
			"delay",
			1.2f,
			"easetype",
			"spring"
		}));
	}
	/// <summary>
	/// Deactivates settings and snaps its buttons down to y -5 with 1E-05s tweens.
	/// </summary>
	private void SettingOutAnimation()
	{
		this.settingPages.SetActive(false);
		iTween.FadeTo(this.setting_bg.gameObject, iTween.Hash(new object[]
		{
			"alpha",
			0,
			"time",
			1E-05f
		}));
		iTween.MoveTo(this.more_setting.gameObject, iTween.Hash(new object[]
		{
			"y",
			-5f,
			"time",
			1E-05f
		}));
		iTween.MoveTo(this.home_setting.gameObject, iTween.Hash(new object[]
		{
			"y",
			-5f,
			"time",
			1E-05f
		}));
		iTween.MoveTo(this.sound_setting.gameObject, iTween.Hash(new object[]
		{
			"y",
			-5f,
			"time",
			1E-05f
		}));
	}
	/// <summary>
	/// Reveals the store. The buy buttons enter from 0.5s in 0.2s steps, and the home and
	/// more-games buttons rise together at 1.6s.
	/// </summary>
	private void StoreInAnimation()
	{
		this.storePages.SetActive(true);
		iTween.FadeTo(this.store_bg.gameObject, iTween.Hash(new object[]
		{
			"alpha",
			1f,
			"time",
			1,
			"delay",
			0.1f
		}));
		iTween.MoveTo(this.buyBtn1.gameObject, iTween.Hash(new object[]
		{
			"x",
			-4.1,
			"time",
			1f,
			"delay",
			0.5f,
			"easetype",
			"easeOutExpo"
		}));
		iTween.MoveTo(this.buyBtn2.gameObject, iTween.Hash(new object[]
		{
			"x",
			-1.3,
			"time",
			1f,
			"delay",
			0.7f,
			"easetype",
			"easeOutExpo"
		}));
		iTween.MoveTo(this.buyBtn3.gameObject, iTween.Hash(new object[]
		{
			"x",
			1.5,
			"time",
			1f,
			"delay",
			0.9f,
			"easetype",
			"easeOutExpo"
		}));
		iTween.MoveTo(this.buyBtn4.gameObject, iTween.Hash(new object[]
		{
			"x",
			4.2,
			"time",
			1f,
			"delay",
			1.1f,
			"easetype",
			"easeOutExpo"
		}));
		// The fifth button is moved on y to -1.17 rather than on x like the other four.
		iTween.MoveTo(this.buyBtn5.gameObject, iTween.Hash(new object[]
		{
			"y",
			-1.17,
			"time",
			1f,
			"delay",
			1.3f,
			"easetype",
			"easeOutExpo"
		}));
		iTween.MoveTo(this.home_store.gameObject, iTween.Hash(new object[]
		{
			"y",
			-2.25f,
			"time",
			1f,
			"delay",
			1.6f,
			"easetype",
			"spring"
		}));
		iTween.MoveTo(this.moreGames_store.gameObject, iTween.Hash(new object[]
		{
			"y",
			-2.25f,
			"time",
			1f,
			"delay",
			1.6f,
			"easetype",
			"spring"
		}));
	}
	/// <summary>
	/// Deactivates the store and snaps the buy buttons to x -10 (the fifth to y -10) and the bottom
	/// buttons to y -5.
	/// </summary>
	private void StoreOutAnimation()
	{
		this.storePages.SetActive(false);
		iTween.FadeTo(this.store_bg.gameObject, iTween.Hash(new object[]
		{
			"alpha",
			0,
			"time",
			0.0001f
		}));
		iTween.MoveTo(this.home_store.gameObject, iTween.Hash(new object[]
		{
			"y",
			-5f,
			"time",
			0.0001f
		}));
		iTween.MoveTo(this.moreGames_store.gameObject, iTween.Hash(new object[]
		{
			"y",
			-5f,
			"time",
			0.0001f
		}));
		iTween.MoveTo(this.buyBtn1.gameObject, iTween.Hash(new object[]
		{
			"x",
			-10f,
			"time",
			1E-05f
		}));
		iTween.MoveTo(this.buyBtn2.gameObject, iTween.Hash(new object[]
		{
			"x",
			-10f,
			"time",
			1E-05f
		}));
		iTween.MoveTo(this.buyBtn3.gameObject, iTween.Hash(new object[]
		{
			"x",
			-10f,
			"time",
			1E-05f
		}));
		iTween.MoveTo(this.buyBtn4.gameObject, iTween.Hash(new object[]
		{
			"x",
			-10f,
			"time",
			1E-05f
		}));
		iTween.MoveTo(this.buyBtn5.gameObject, iTween.Hash(new object[]
		{
			"y",
			-10f,
			"time",
			1E-05f
		}));
	}
	/// <summary>
	/// Reveals level select and then unlocks level slots from the saved LevelsUnlocked count. The
	/// previous-page button is not moved in here, so it stays off-screen until the next button is
	/// used.
	/// </summary>
	private void SLInAnimation()
	{
		this.selectLevelPages.SetActive(true);
		iTween.FadeTo(this.selectLevel_bg.gameObject, iTween.Hash(new object[]
		{
			"alpha",
			1f,
			"time",
			1,
			"delay",
			0.5f
		}));
		// Slides the whole level container from x -15 to the centre at x 0.
		iTween.MoveTo(this.level_all.gameObject, iTween.Hash(new object[]
		{
			"x",
			0f,
			"time",
			1f,
			"delay",
			0.5f,
			"easetype",
			"easeOutExpo"
		}));
		iTween.MoveTo(this.next_selectLevel.gameObject, iTween.Hash(new object[]
		{
			"x",
			4.5f,
			"time",
			1f,
			"delay",
			1f,
			"easetype",
			"easeOutExpo"
		}));
		iTween.MoveTo(this.home_selectLevel.gameObject, iTween.Hash(new object[]
		{
			"y",
			-2.25f,
			"time",
			1f,
			"delay",
			1.2f,
			"easetype",
			"easeOutExpo"
		}));
		iTween.MoveTo(this.moreGames_selectLevel.gameObject, iTween.Hash(new object[]
		{
			"y",
			-2.25f,
			"time",
			1f,
			"delay",
			1.4f,
			"easetype",
			"easeOutExpo"
		}));
		// Covers slots 1 to 15. For example, with LevelsUnlocked at 3, only slots 1 to 3 are
		// touched and slots 4 to 15 keep their locks.
		for (int i = 1; i < 16; i++)
		{
			if (i <= PlayerPrefs.GetInt(GameEnums.LevelsUnlocked))
			{
				base.print("levels unlock........." + i);
				// GameObject.Find only returns active objects. A lock already deactivated by an
				// earlier pass is therefore not found, and the else branch activates the level
				// object instead.
				if (GameObject.Find("lock" + i))
				{
					GameObject.Find("lock" + i).SetActive(false);
				}
				else
				{
					GameObject.Find("level" + i).SetActive(true);
				}
			}
		}
	}
	/// <summary>
	/// Deactivates level select and snaps the container to x -15, the bottom buttons to y -5 and
	/// the page arrows to x 10 and x -10.
	/// </summary>
	private void SLOutAnimation()
	{
		this.selectLevelPages.SetActive(false);
		iTween.FadeTo(this.selectLevel_bg.gameObject, iTween.Hash(new object[]
		{
			"alpha",
			0,
			"time",
			1E-05f
		}));
		iTween.MoveTo(this.level_all.gameObject, iTween.Hash(new object[]
		{
			"x",
			-15f,
			"time",
			1E-05f
		}));
		iTween.MoveTo(this.home_selectLevel.gameObject, iTween.Hash(new object[]
		{
			"y",
			-5f,
			"time",
			1E-05f
		}));
		iTween.MoveTo(this.moreGames_selectLevel.gameObject, iTween.Hash(new object[]
		{
			"y",
			-5f,
			"time",
			1E-05f
		}));
		iTween.MoveTo(this.next_selectLevel.gameObject, iTween.Hash(new object[]
		{
			"x",
			10f,
			"time",
			1E-05f
		}));
		iTween.MoveTo(this.prew_selectLevel.gameObject, iTween.Hash(new object[]
		{
			"x",
			-10f,
			"time",
			1E-05f
		}));
	}
	/// <summary>
	/// Reveals the upgrade screen, fading in the background and truck area and sliding in the
	/// buttons, the money panel and both arrows. It then hides all truck art and writes the saved
	/// money into the Cash text.
	/// </summary>
	private void UPInAnimation()
	{
		this.upgradePages.SetActive(true);
		iTween.FadeTo(this.upgrade_bg.gameObject, iTween.Hash(new object[]
		{
			"alpha",
			1f,
			"time",
			1,
			"delay",
			0.5f
		}));
		iTween.FadeTo(this.trains_upgrade.gameObject, iTween.Hash(new object[]
		{
			"alpha",
			1f,
			"time",
			1,
			"delay",
			0.5f
		}));
		iTween.MoveTo(this.home_upgrade.gameObject, iTween.Hash(new object[]
		{
			"y",
			-2.25f,
			"time",
			1f,
			"delay",
			1.2f,
			"easetype",
			"easeOutExpo"
		}));
		iTween.MoveTo(this.play_upgrade.gameObject, iTween.Hash(new object[]
		{
			"y",
			-2.25f,
			"time",
			1f,
			"delay",
			1.3f,
			"easetype",
			"easeOutExpo"
		}));
		iTween.MoveTo(this.moreGames_upgrade.gameObject, iTween.Hash(new object[]
		{
			"y",
			-2.25f,
			"time",
			1f,
			"delay",
			1.4f,
			"easetype",
			"easeOutExpo"
		}));
		iTween.MoveTo(this.moneybg_upgrade.gameObject, iTween.Hash(new object[]
		{
			"y",
			4.28f,
			"time",
			1f,
			"delay",
			1f,
			"easetype",
			"easeOutExpo"
		}));
		iTween.MoveTo(this.next_upgrade.gameObject, iTween.Hash(new object[]
		{
			"x",
			5f,
			"time",
			1f,
			"delay",
			1f,
			"easetype",
			"easeOutExpo"
		}));
		iTween.MoveTo(this.prew_upgrade.gameObject, iTween.Hash(new object[]
		{
			"x",
			-5f,
			"time",
			1f,
			"delay",
			1f,
			"easetype",
			"easeOutExpo"
		}));
		// Every truck, lock, cost label and the buy button start hidden here. The art is shown
		// again only by the paging and buy branches in Update.
		this.HideTrains();
		this.Cash = GameObject.Find("Cash");
		// Integer division scales the font to the screen width; a 1280 pixel wide screen gives 25.
		this.Cash.guiText.fontSize = Screen.width / 50;
		// Concatenating with an empty string turns the saved integer into the displayed text.
		this.Cash.guiText.text = string.Empty + PlayerPrefs.GetInt(GameEnums.Money);
	}
	private void TrainsUpgrade()
	{
		this.train_1.SetActive(true);
	}
	/// <summary>
	/// Hides the upgrade screen and its trucks and snaps every control off-screen, including the
	/// not-enough-money panel at y 10.
	/// </summary>
	private void UPOutAnimation()
	{
		this.upgradePages.SetActive(false);
		this.HideTrains();
		iTween.FadeTo(this.upgrade_bg.gameObject, iTween.Hash(new object[]
		{
			"alpha",
			0,
			"time",
			1E-05f
		}));
		iTween.FadeTo(this.trains_upgrade.gameObject, iTween.Hash(new object[]
		{
			"alpha",
			0,
			"time",
			1E-05f
		}));
		iTween.MoveTo(this.home_upgrade.gameObject, iTween.Hash(new object[]
		{
			"y",
			-5f,
			"time",
			1E-05f
		}));
		iTween.MoveTo(this.play_upgrade.gameObject, iTween.Hash(new object[]
		{
			"y",
			-5f,
			"time",
			1E-05f
		}));
		iTween.MoveTo(this.moreGames_upgrade.gameObject, iTween.Hash(new object[]
		{
			"y",
			-5f,
			"time",
			1E-05f
		}));
		iTween.MoveTo(this.moneybg_upgrade.gameObject, iTween.Hash(new object[]
		{
			"y",
			10f,
			"time",
			1E-05f
		}));
		iTween.MoveTo(this.next_upgrade.gameObject, iTween.Hash(new object[]
		{
			"x",
			10f,
			"time",
			1E-05f
		}));
		iTween.MoveTo(this.prew_upgrade.gameObject, iTween.Hash(new object[]
		{
			"x",
			-10f,
			"time",
			1E-05f
		}));
		iTween.MoveTo(this.not_enougMoney.gameObject, iTween.Hash(new object[]
		{
			"y",
			10f,
			"time",
			1E-05f
		}));
	}
	/// <summary>
	/// Resets the truck display to empty. Art and locks fade to alpha 0 in 0.0001s but stay active,
	/// while the cost labels and the buy button are deactivated so they can't be hit by the
	/// raycast.
	/// </summary>
	private void HideTrains()
	{
		iTween.FadeTo(this.train_1.gameObject, iTween.Hash(new object[]
		{
			"alpha",
			0,
			"time",
			0.0001f
		}));
		iTween.FadeTo(this.train_2.gameObject, iTween.Hash(new object[]
		{
			"alpha",
			0,
			"time",
			0.0001f
		}));
		iTween.FadeTo(this.train_3.gameObject, iTween.Hash(new object[]
		{
			"alpha",
			0,
			"time",
			0.0001f
		}));
		iTween.FadeTo(this.train_4.gameObject, iTween.Hash(new object[]
		{
			"alpha",
			0,
			"time",
			0.0001f
		}));
		iTween.FadeTo(this.train_5.gameObject, iTween.Hash(new object[]
		{
			"alpha",
			0,
			"time",
			0.0001f
		}));
		iTween.FadeTo(this.lock2_train.gameObject, iTween.Hash(new object[]
		{
			"alpha",
			0,
			"time",
			0.0001f
		}));
		iTween.FadeTo(this.lock3_train.gameObject, iTween.Hash(new object[]
		{
			"alpha",
			0,
			"time",
			0.0001f
		}));
		iTween.FadeTo(this.lock4_train.gameObject, iTween.Hash(new object[]
		{
			"alpha",
			0,
			"time",
			0.0001f
		}));
		iTween.FadeTo(this.lock5_train.gameObject, iTween.Hash(new object[]
		{
			"alpha",
			0,
			"time",
			0.0001f
		}));
		this.cost2_train.SetActive(false);
		this.cost3_train.SetActive(false);
		this.cost4_train.SetActive(false);
		this.cost5_train.SetActive(false);
		this.buy_upgrade.SetActive(false);
	}
	/// <summary>
	/// Writes default progress only for keys that are missing, so saved values are never
	/// overwritten. It then hides the lock of each truck already unlocked.
	/// </summary>
	private void Initiateplayerpref()
	{
		if (!PlayerPrefs.HasKey(GameEnums.LevelsUnlocked))
		{
			// A first run starts with level 1 open and only truck 1 owned; the truck flags are
			// stored as the strings "true" and "false".
			PlayerPrefs.SetInt(GameEnums.LevelsUnlocked, 1);
		}
		if (!PlayerPrefs.HasKey(GameEnums.Truck1unlocked))
		{
			PlayerPrefs.SetString(GameEnums.Truck1unlocked, "true");
		}
		if (!PlayerPrefs.HasKey(GameEnums.Truck2unlocked))
		{
			PlayerPrefs.SetString(GameEnums.Truck2unlocked, "false");
		}
		if (!PlayerPrefs.HasKey(GameEnums.Truck3unlocked))
		{
			PlayerPrefs.SetString(GameEnums.Truck3unlocked, "false");
		}
		if (!PlayerPrefs.HasKey(GameEnums.Truck4unlocked))
		{
			PlayerPrefs.SetString(GameEnums.Truck4unlocked, "false");
		}
		if (!PlayerPrefs.HasKey(GameEnums.Truck5unlocked))
		{
			PlayerPrefs.SetString(GameEnums.Truck5unlocked, "false");
		}
		if (!PlayerPrefs.HasKey(GameEnums.Money))
		{
			PlayerPrefs.SetString(GameEnums.Money, "0");
		}
		// The checks run from truck 2 to truck 5, so Upgrade.truckNo ends at the highest unlocked
		// one. With trucks 2 and 4 unlocked it becomes 4, and with none unlocked it is left
		// untouched.
		if (PlayerPrefs.GetString(GameEnums.Truck2unlocked) == "true")
		{
			this.lock2_train.SetActive(false);
			this.buy_upgrade.SetActive(false);
			Upgrade.truckNo = 2;
		}
		if (PlayerPrefs.GetString(GameEnums.Truck3unlocked) == "true")
		{
			this.lock3_train.SetActive(false);
			this.buy_upgrade.SetActive(false);
			Upgrade.truckNo = 3;
		}
		if (PlayerPrefs.GetString(GameEnums.Truck4unlocked) == "true")
		{
			this.lock4_train.SetActive(false);
			this.buy_upgrade.SetActive(false);
			Upgrade.truckNo = 4;
		}
		if (PlayerPrefs.GetString(GameEnums.Truck5unlocked) == "true")
		{
			this.lock5_train.SetActive(false);
			this.buy_upgrade.SetActive(false);
			Upgrade.truckNo = 5;
		}
	}
	/// <summary>
	/// Called through Invoke one second after a failed purchase; it slides the warning back up to
	/// its hidden y of 10 over one second.
	/// </summary>
	private void NotEnoughMoney()
	{
		iTween.MoveTo(this.not_enougMoney.gameObject, iTween.Hash(new object[]
		{
			"y",
			10f,
			"time",
			1f,
			"delay",
			0.1f,
			"easetype",
			"easeOutExpo"
		}));
	}
	/// <summary>
	/// Handles all menu input. On a left click it casts a ray from the main camera through the
	/// pointer, up to 10000 units, and compares the hit object's name against every button name in
	/// turn.
	/// </summary>
	private void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit raycastHit;
			// Only 3D colliders are tested, so each clickable element needs a Collider on an
			// active object.
			if (Physics.Raycast(ray, out raycastHit, 10000f))
			{
				if (raycastHit.collider.gameObject.name == "PlayBtn")
				{
					this.MenuPageOutAnimation();
					this.SLInAnimation();
				}
				if (raycastHit.collider.gameObject.name == "StoreBtn")
				{
					this.MenuPageOutAnimation();
					this.StoreInAnimation();
				}
				if (raycastHit.collider.gameObject.name == "SettingBtn")
				{
					this.MenuPageOutAnimation();
					this.SettingInAnimation();
				}
				// Returning home from the store reloads the whole scene rather than swapping
				// panels, so Awake resets the pages and statics.
				if (raycastHit.collider.gameObject.name == "Home_store")
				{
					Application.LoadLevel("MenuPage");
				}
				// Settings returns home in place: the main menu tweens back in while the settings
				// panel is hidden.
				if (raycastHit.collider.gameObject.name == "Home_setting")
				{
					this.MenuPageInAnimation();
					this.SettingOutAnimation();
				}
				// The flag is cleared before the reload so that Start opens the main menu rather
				// than level select.
				if (raycastHit.collider.gameObject.name == "Home_Selectlevel")
				{
					MenuPage.islevelcomplete = false;
					Application.LoadLevel("MenuPage");
				}
				if (raycastHit.collider.gameObject.name == "MoregamesBtn")
				{
					base.print("more games...........");
					PromiseAdsManager.Instance.ShowMoreGamesNew();
				}
				if (raycastHit.collider.gameObject.name == "More_store")
				{
					base.print("more games...........");
					PromiseAdsManager.Instance.ShowMoreGamesNew();
				}
				if (raycastHit.collider.gameObject.name == "More_Selectlevel")
				{
					base.print("more games...........");
					PromiseAdsManager.Instance.ShowMoreGamesNew();
				}
				if (raycastHit.collider.gameObject.name == "More_setting")
				{
					PromiseAdsManager.Instance.ShowMoreGamesNew();
				}
				// A level is selected only if its number is within LevelsUnlocked. For example,
				// clicking level7 with 5 levels unlocked does nothing.
				for (int i = 1; i <= 15; i++)
				{
					if (raycastHit.collider.gameObject.name == "level" + i && i <= PlayerPrefs.GetInt(GameEnums.LevelsUnlocked))
					{
						// The chosen level is stored for Play_Upgrade, and the screen moves on to
						// the upgrade panel.
						MenuPage.Levelnumber = i;
						Debug.Log("Call Ad Here");
						base.print("levels....:" + MenuPage.Levelnumber);
						this.SLOutAnimation();
						this.UPInAnimation();
					}
				}
				// Steps the level-select page forward by incrementing Levelnumber. Going from page
				// 1 to 2, for example, drops levels_1 to y -10 and springs levels_2 to y 0.
				if (raycastHit.collider.gameObject.name == "Next_Selectlevel")
				{
					MenuPage.Levelnumber++;
					base.print("CurrentLevel : " + MenuPage.Levelnumber);
					if (MenuPage.Levelnumber == 2)
					{
						iTween.MoveTo(this.levels_1.gameObject, iTween.Hash(new object[]
						{
							"y",
							-10,
							"time",
							1f,
							"delay",
							0.1f,
							"easetype",
							"spring"
						}));
						iTween.MoveTo(this.levels_2.gameObject, iTween.Hash(new object[]
						{
							"y",
							0,
							"time",
							1f,
							"delay",
							0.1f,
							"easetype",
							"spring"
						}));
					}
					if (MenuPage.Levelnumber == 3)
					{
						iTween.MoveTo(this.levels_2.gameObject, iTween.Hash(new object[]
						{
							"y",
							-10,
							"time",
							1f,
							"delay",
							0.1f,
							"easetype",
							"spring"
						}));
						iTween.MoveTo(this.levels_3.gameObject, iTween.Hash(new object[]
						{
							"y",
							0,
							"time",
							1f,
							"delay",
							0.1f,
							"easetype",
							"spring"
						}));
					}
					if (MenuPage.Levelnumber == 4)
					{
						iTween.MoveTo(this.levels_3.gameObject, iTween.Hash(new object[]
						{
							"y",
							-10,
							"time",
							1f,
							"delay",
							0.1f,
							"easetype",
							"spring"
						}));
						iTween.MoveTo(this.levels_4.gameObject, iTween.Hash(new object[]
						{
							"y",
							0,
							"time",
							1f,
							"delay",
							0.1f,
							"easetype",
							"spring"
						}));
					}
					if (MenuPage.Levelnumber == 5)
					{
						iTween.MoveTo(this.levels_4.gameObject, iTween.Hash(new object[]
						{
							"y",
							-10,
							"time",
							1f,
							"delay",
							0.1f,
							"easetype",
							"spring"
						}));
						iTween.MoveTo(this.levels_5.gameObject, iTween.Hash(new object[]
						{
							"y",
							0,
							"time",
							1f,
							"delay",
							0.1f,
							"easetype",
							"spring"
						}));
						// On the last page, 5, the next arrow jumps off-screen to x 10.
						iTween.MoveTo(this.next_selectLevel.gameObject, iTween.Hash(new object[]
						{
							"x",
							10f,
							"time",
							0.0001f
						}));
					}
					// After any forward step the previous arrow becomes visible at x -4.5.
					iTween.MoveTo(this.prew_selectLevel.gameObject, iTween.Hash(new object[]
					{
						"x",
						-4.5f,
						"time",
						0.0001f
					}));
				}
				// Steps back one page, moving the current page down to y -10 and the earlier page
				// up to y 0.
				if (raycastHit.collider.gameObject.name == "Prew_Selectlevel")
				{
					MenuPage.Levelnumber--;
					base.print("CurrentLevel : " + MenuPage.Levelnumber);
					// Back on page 1 there is no earlier page, so the previous arrow jumps
					// off-screen to x -10.
					if (MenuPage.Levelnumber == 1)
					{
						iTween.MoveTo(this.levels_2.gameObject, iTween.Hash(new object[]
						{
							"y",
							-10,
							"time",
							1f,
							"delay",
							0.1f,
							"easetype",
							"spring"
						}));
						iTween.MoveTo(this.levels_1.gameObject, iTween.Hash(new object[]
						{
							"y",
							0,
							"time",
							1f,
							"delay",
							0.1f,
							"easetype",
							"spring"
						}));
						iTween.MoveTo(this.prew_selectLevel.gameObject, iTween.Hash(new object[]
						{
							"x",
							-10f,
							"time",
							0.0001f
						}));
					}
					if (MenuPage.Levelnumber == 2)
					{
						iTween.MoveTo(this.levels_3.gameObject, iTween.Hash(new object[]
						{
							"y",
							-10,
							"time",
							1f,
							"delay",
							0.1f,
							"easetype",
							"spring"
						}));
						iTween.MoveTo(this.levels_2.gameObject, iTween.Hash(new object[]
						{
							"y",
							0,
							"time",
							1f,
							"delay",
							0.1f,
							"easetype",
							"spring"
						}));
					}
					if (MenuPage.Levelnumber == 3)
					{
						iTween.MoveTo(this.levels_4.gameObject, iTween.Hash(new object[]
						{
							"y",
							-10,
							"time",
							1f,
							"delay",
							0.1f,
							"easetype",
							"spring"
						}));
						iTween.MoveTo(this.levels_3.gameObject, iTween.Hash(new object[]
						{
							"y",
							0,
							"time",
							1f,
							"delay",
							0.1f,
							"easetype",
							"spring"
						}));
					}
					if (MenuPage.Levelnumber == 4)
					{
						iTween.MoveTo(this.levels_5.gameObject, iTween.Hash(new object[]
						{
							"y",
							-10,
							"time",
							1f,
							"delay",
							0.1f,
							"easetype",
							"spring"
						}));
						iTween.MoveTo(this.levels_4.gameObject, iTween.Hash(new object[]
						{
							"y",
							0,
							"time",
							1f,
							"delay",
							0.1f,
							"easetype",
							"spring"
						}));
					}
					// After any backward step the next arrow returns to x 4.5.
					iTween.MoveTo(this.next_selectLevel.gameObject, iTween.Hash(new object[]
					{
						"x",
						4.5f,
						"time",
						0.0001f
					}));
				}
				// Starts the chosen level. Level 1 goes through the "help" scene, while any other
				// level n loads the scene named "level" followed by n.
				if (raycastHit.collider.gameObject.name == "Play_Upgrade")
				{
					GameController.currentLevel = MenuPage.Levelnumber;
					if (GameController.currentLevel == 1)
					{
						Application.LoadLevel("help");
					}
					else
					{
						Application.LoadLevel("level" + GameController.currentLevel);
					}
				}
				if (raycastHit.collider.gameObject.name == "Home_Upgrade")
				{
					Application.LoadLevel("MenuPage");
				}
				if (raycastHit.collider.gameObject.name == "More_Upgrade")
				{
					base.print("more games");
					PromiseAdsManager.Instance.ShowMoreGamesNew();
				}
				// Leaves the upgrade screen for the store without reloading the scene.
				if (raycastHit.collider.gameObject.name == "StoreBtn_Upgrade")
				{
					this.UPOutAnimation();
					this.StoreInAnimation();
				}
				// Buys the truck on the current page. Trainnumber 1 has no branch, so clicking buy
				// on truck 1 does nothing.
				if (raycastHit.collider.gameObject.name == "Buy_Upgrade")
				{
					if (MenuPage.Trainnumber == 2)
					{
						// Truck 2 costs 40000. The else branch shows the warning both when money
						// is short and when the truck is already owned.
						if (PlayerPrefs.GetInt(GameEnums.Money) >= 40000 && PlayerPrefs.GetString(GameEnums.Truck2unlocked) != "true")
						{
							// A successful buy lowers the saved money, for example from 50000 to
							// 10000, and the Cash text is refreshed from that saved value.
							PlayerPrefs.SetInt(GameEnums.Money, PlayerPrefs.GetInt(GameEnums.Money) - 40000);
							PlayerPrefs.SetString(GameEnums.Truck2unlocked, "true");
							this.Cash.guiText.text = string.Empty + PlayerPrefs.GetInt(GameEnums.Money);
							// HideTrains clears the lock, the price and the buy button before the
							// bought truck fades in, and play is then enabled.
							this.HideTrains();
							iTween.FadeTo(this.train_2.gameObject, iTween.Hash(new object[]
							{
								"alpha",
								1,
								"time",
								0.5f,
								"delay",
								0.1f
							}));
							this.play_upgrade.SetActive(true);
							Upgrade.truckNo = 2;
						}
						else
						{
							// The warning slides down to y 1, and the Invoke below sends it back
							// after one second.
							iTween.MoveTo(this.not_enougMoney.gameObject, iTween.Hash(new object[]
							{
								"y",
								1f,
								"time",
								1f,
								"delay",
								0.1f,
								"easetype",
								"easeOutExpo"
							}));
							base.Invoke("NotEnoughMoney", 1f);
						}
					}
					// Same flow for truck 3 at a cost of 80000.
					if (MenuPage.Trainnumber == 3)
					{
						if (PlayerPrefs.GetInt(GameEnums.Money) >= 80000 && PlayerPrefs.GetString(GameEnums.Truck3unlocked) != "true")
						{
							PlayerPrefs.SetInt(GameEnums.Money, PlayerPrefs.GetInt(GameEnums.Money) - 80000);
							PlayerPrefs.SetString(GameEnums.Truck3unlocked, "true");
							this.Cash.guiText.text = string.Empty + PlayerPrefs.GetInt(GameEnums.Money);
							this.HideTrains();
							iTween.FadeTo(this.train_3.gameObject, iTween.Hash(new object[]
							{
								"alpha",
								1,
								"time",
								0.5f,
								"delay",
								0.1f
							}));
							this.play_upgrade.SetActive(true);
							Upgrade.truckNo = 3;
						}
						else
						{
							iTween.MoveTo(this.not_enougMoney.gameObject, iTween.Hash(new object[]
							{
								"y",
								1f,
								"time",
								1f,
								"delay",
								0.1f,
								"easetype",
								"easeOutExpo"
							}));
							base.Invoke("NotEnoughMoney", 1f);
						}
					}
					// Same flow for truck 4 at a cost of 300000.
					if (MenuPage.Trainnumber == 4)
					{
						if (PlayerPrefs.GetInt(GameEnums.Money) >= 300000 && PlayerPrefs.GetString(GameEnums.Truck4unlocked) != "true")
						{
							PlayerPrefs.SetInt(GameEnums.Money, PlayerPrefs.GetInt(GameEnums.Money) - 300000);
							PlayerPrefs.SetString(GameEnums.Truck4unlocked, "true");
							this.Cash.guiText.text = string.Empty + PlayerPrefs.GetInt(GameEnums.Money);
							this.HideTrains();
							iTween.FadeTo(this.train_4.gameObject, iTween.Hash(new object[]
							{
								"alpha",
								1,
								"time",
								0.5f,
								"delay",
								0.1f
							}));
							this.play_upgrade.SetActive(true);
							Upgrade.truckNo = 4;
						}
						else
						{
							iTween.MoveTo(this.not_enougMoney.gameObject, iTween.Hash(new object[]
							{
								"y",
								1f,
								"time",
								1f,
								"delay",
								0.1f,
								"easetype",
								"easeOutExpo"
							}));
							base.Invoke("NotEnoughMoney", 1f);
						}
					}
					// Same flow for truck 5 at a cost of 650000.
					if (MenuPage.Trainnumber == 5)
					{
						if (PlayerPrefs.GetInt(GameEnums.Money) >= 650000 && PlayerPrefs.GetString(GameEnums.Truck5unlocked) != "true")
						{
							PlayerPrefs.SetInt(GameEnums.Money, PlayerPrefs.GetInt(GameEnums.Money) - 650000);
							PlayerPrefs.SetString(GameEnums.Truck5unlocked, "true");
							this.Cash.guiText.text = string.Empty + PlayerPrefs.GetInt(GameEnums.Money);
							this.HideTrains();
							iTween.FadeTo(this.train_5.gameObject, iTween.Hash(new object[]
							{
								"alpha",
								1,
								"time",
								0.5f,
								"delay",
								0.1f
							}));
							this.play_upgrade.SetActive(true);
							Upgrade.truckNo = 5;
						}
						else
						{
							iTween.MoveTo(this.not_enougMoney.gameObject, iTween.Hash(new object[]
							{
								"y",
								1f,
								"time",
								1f,
								"delay",
								0.1f,
								"easetype",
								"easeOutExpo"
							}));
							base.Invoke("NotEnoughMoney", 1f);
						}
					}
				}
				// The bound on Trainnumber keeps truck paging within 1 to 5. Each step calls
				// HideTrains first to hide every truck, lock and cost, then fades in only the
				// current truck or its lock.
				if (raycastHit.collider.gameObject.name == "Next_Upgrade" && MenuPage.Trainnumber < 5)
				{
					// After the increment the page is at least 2, so truck 1 needs no branch here.
					MenuPage.Trainnumber++;
					base.print(MenuPage.Trainnumber + "  ............");
					if (MenuPage.Trainnumber == 2)
					{
						base.print("train.....2==" + PlayerPrefs.GetString(GameEnums.Truck2unlocked));
						// Only the exact string "false" counts as locked; any other stored value
						// shows the truck with play enabled.
						if (PlayerPrefs.GetString(GameEnums.Truck2unlocked) == "false")
						{
							base.print("train two unlock.....");
							this.HideTrains();
							iTween.FadeTo(this.lock2_train.gameObject, iTween.Hash(new object[]
							{
								"alpha",
								1,
								"time",
								0.5f,
								"delay",
								0.1f
							}));
							// Besides fading the lock in, truck 2's locked branch also activates
							// the lock object.
							this.lock2_train.SetActive(true);
							this.play_upgrade.SetActive(false);
							this.buy_upgrade.SetActive(true);
							this.cost2_train.SetActive(true);
						}
						else
						{
							this.HideTrains();
							iTween.FadeTo(this.train_2.gameObject, iTween.Hash(new object[]
							{
								"alpha",
								1,
								"time",
								0.5f,
								"delay",
								0.1f
							}));
							this.play_upgrade.SetActive(true);
						}
					}
					// A locked truck shows its lock and price with buy enabled and play disabled;
					// an owned truck fades in with play enabled.
					if (MenuPage.Trainnumber == 3)
					{
						if (PlayerPrefs.GetString(GameEnums.Truck3unlocked) == "false")
						{
							this.HideTrains();
							iTween.FadeTo(this.lock3_train.gameObject, iTween.Hash(new object[]
							{
								"alpha",
								1,
								"time",
								0.5f,
								"delay",
								0.1f
							}));
							this.play_upgrade.SetActive(false);
							this.buy_upgrade.SetActive(true);
							this.cost3_train.SetActive(true);
						}
						else
						{
							this.HideTrains();
							iTween.FadeTo(this.train_3.gameObject, iTween.Hash(new object[]
							{
								"alpha",
								1,
								"time",
								0.5f,
								"delay",
								0.1f
							}));
							this.play_upgrade.SetActive(true);
						}
					}
					if (MenuPage.Trainnumber == 4)
					{
						if (PlayerPrefs.GetString(GameEnums.Truck4unlocked) == "false")
						{
							this.HideTrains();
							iTween.FadeTo(this.lock4_train.gameObject, iTween.Hash(new object[]
							{
								"alpha",
								1,
								"time",
								0.5f,
								"delay",
								0.1f
							}));
							this.play_upgrade.SetActive(false);
							this.buy_upgrade.SetActive(true);
							this.cost4_train.SetActive(true);
						}
						else
						{
							this.HideTrains();
							iTween.FadeTo(this.train_4.gameObject, iTween.Hash(new object[]
							{
								"alpha",
								1,
								"time",
								0.5f,
								"delay",
								0.1f
							}));
							this.play_upgrade.SetActive(true);
						}
					}
					if (MenuPage.Trainnumber == 5)
					{
						if (PlayerPrefs.GetString(GameEnums.Truck5unlocked) == "false")
						{
							this.HideTrains();
							iTween.FadeTo(this.lock5_train.gameObject, iTween.Hash(new object[]
							{
								"alpha",
								1,
								"time",
								0.5f,
								"delay",
								0.1f
							}));
							this.play_upgrade.SetActive(false);
							this.buy_upgrade.SetActive(true);
							this.cost5_train.SetActive(true);
						}
						else
						{
							this.HideTrains();
							iTween.FadeTo(this.train_5.gameObject, iTween.Hash(new object[]
							{
								"alpha",
								1,
								"time",
								0.5f,
								"delay",
								0.1f
							}));
							this.play_upgrade.SetActive(true);
						}
					}
				}
				// After the decrement the page is at most 4, so truck 5 needs no branch here.
				if (raycastHit.collider.gameObject.name == "Prew_Upgrade" && MenuPage.Trainnumber > 1)
				{
					MenuPage.Trainnumber--;
					base.print(MenuPage.Trainnumber + "  :............");
					// Truck 1 is always owned, so it is shown without checking PlayerPrefs.
					if (MenuPage.Trainnumber == 1)
					{
						this.HideTrains();
						iTween.FadeTo(this.train_1.gameObject, iTween.Hash(new object[]
						{
							"alpha",
							1,
							"time",
							0.5f,
							"delay",
							0.1f
						}));
						this.play_upgrade.SetActive(true);
					}
					// Pages 2 to 4 repeat the locked or owned choice used in Next_Upgrade.
					if (MenuPage.Trainnumber == 2)
					{
						base.print("train.....2");
						if (PlayerPrefs.GetString(GameEnums.Truck2unlocked) == "false")
						{
							base.print("train two unlock.....");
							this.HideTrains();
							iTween.FadeTo(this.lock2_train.gameObject, iTween.Hash(new object[]
							{
								"alpha",
								1,
								"time",
								0.5f,
								"delay",
								0.1f
							}));
							this.play_upgrade.SetActive(false);
							this.buy_upgrade.SetActive(true);
							this.cost2_train.SetActive(true);
						}
						else
						{
							this.HideTrains();
							iTween.FadeTo(this.train_2.gameObject, iTween.Hash(new object[]
							{
								"alpha",
								1,
								"time",
								0.5f,
								"delay",
								0.1f
							}));
							this.play_upgrade.SetActive(true);
						}
					}
					if (MenuPage.Trainnumber == 3)
					{
						if (PlayerPrefs.GetString(GameEnums.Truck3unlocked) == "false")
						{
							this.HideTrains();
							iTween.FadeTo(this.lock3_train.gameObject, iTween.Hash(new object[]
							{
								"alpha",
								1,
								"time",
								0.5f,
								"delay",
								0.1f
							}));
							this.play_upgrade.SetActive(false);
							this.buy_upgrade.SetActive(true);
							this.cost3_train.SetActive(true);
						}
						else
						{
							this.HideTrains();
							iTween.FadeTo(this.train_3.gameObject, iTween.Hash(new object[]
							{
								"alpha",
								1,
								"time",
								0.5f,
								"delay",
								0.1f
							}));
							this.play_upgrade.SetActive(true);
						}
					}
					if (MenuPage.Trainnumber == 4)
					{
						if (PlayerPrefs.GetString(GameEnums.Truck4unlocked) == "false")
						{
							this.HideTrains();
							iTween.FadeTo(this.lock4_train.gameObject, iTween.Hash(new object[]
							{
								"alpha",
								1,
								"time",
								0.5f,
								"delay",
								0.1f
							}));
							this.play_upgrade.SetActive(false);
							this.buy_upgrade.SetActive(true);
							this.cost4_train.SetActive(true);
						}
						else
						{
							this.HideTrains();
							iTween.FadeTo(this.train_4.gameObject, iTween.Hash(new object[]
							{
								"alpha",
								1,
								"time",
								0.5f,
								"delay",
								0.1f
							}));
							this.play_upgrade.SetActive(true);
						}
					}
				}
			}
		}
	}
}
