using UnityEngine;

public static partial class Scenes
{
	/// <summary>
	/// The menu of world-space buttons: a page root each (main, settings, store, level select,
	/// trucks) holding its pieces, which MenuPage tweens in and out. Buttons carry a box collider and
	/// the name that MenuPage or BuyCashScript tests; each level button has its lock in front.
	/// </summary>
	static void MenuPageScene()
	{
		Add<Camera>(Obj("Main Camera", null, 0, 0, -10)).fieldOfView = 50;
		MenuPage m = Add<MenuPage>(Obj("MenuPage"));
		Add<BuyCashScript>(Obj("BuyCash"));

		m.menuPages = Obj("menuPages");
		m.menu_bg = Obj("menu_bg", m.menuPages, 0, 0, 5);
		m.charactor_menu = Obj("charactor_menu", m.menuPages, 10, -1);
		m.title_menu = Obj("title_menu", m.menuPages, 0, 3);
		m.play_menu = Button("PlayBtn", m.menuPages, -10, -2.5f);
		m.setting_menu = Button("SettingBtn", m.menuPages, -10, 2);
		m.store_menu = Button("StoreBtn", m.menuPages, -10, 0.5f);
		m.moreGames_menu = Button("MoregamesBtn", m.menuPages, -10, -1);

		m.settingPages = Obj("settingPages");
		m.setting_bg = Obj("setting_bg", m.settingPages, 0, 0, 5);
		m.home_setting = Button("Home_setting", m.settingPages, -2, -5);
		m.sound_setting = Button("Sound_setting", m.settingPages, 0, -5);
		m.more_setting = Button("More_setting", m.settingPages, 2, -5);

		m.storePages = Obj("storePages");
		m.store_bg = Obj("store_bg", m.storePages, 0, 0, 5);
		m.buyBtn1 = Button("BuyBtn1", m.storePages, -10, 1);
		m.buyBtn2 = Button("BuyBtn2", m.storePages, -10, 1);
		m.buyBtn3 = Button("BuyBtn3", m.storePages, -10, 1);
		m.buyBtn4 = Button("BuyBtn4", m.storePages, -10, 1);
		m.buyBtn5 = Button("BuyBtn5", m.storePages, 0, -10);
		m.home_store = Button("Home_store", m.storePages, -3, -5);
		m.moreGames_store = Button("More_store", m.storePages, 3, -5);

		m.selectLevelPages = Obj("selectLevelPages");
		m.selectLevel_bg = Obj("selectLevel_bg", m.selectLevelPages, 0, 0, 5);
		m.level_all = Obj("level_all", m.selectLevelPages, -15, 0);
		GameObject[] pages = new GameObject[5];
		for (int k = 0; k < 5; k++)
		{
			pages[k] = Obj("levels_" + (k + 1), m.level_all, 0, k == 0 ? 0 : -10);
			for (int j = 0; j < 3; j++)
			{
				int n = k * 3 + j + 1;
				Button("level" + n, pages[k], -3 + 3 * j, 0.5f);
				Button("lock" + n, pages[k], -3 + 3 * j, 0.5f, -0.5f);
			}
		}
		m.levels_1 = pages[0];
		m.levels_2 = pages[1];
		m.levels_3 = pages[2];
		m.levels_4 = pages[3];
		m.levels_5 = pages[4];
		m.home_selectLevel = Button("Home_Selectlevel", m.selectLevelPages, -3, -5);
		m.moreGames_selectLevel = Button("More_Selectlevel", m.selectLevelPages, 3, -5);
		m.next_selectLevel = Button("Next_Selectlevel", m.selectLevelPages, 10, 0);
		m.prew_selectLevel = Button("Prew_Selectlevel", m.selectLevelPages, -10, 0);

		GameObject up = m.upgradePages = Obj("upgradePages");
		m.upgrade_bg = Obj("upgrade_bg", up, 0, 0, 5);
		m.trains_upgrade = Obj("trains_upgrade", up, 0, 0.5f, 1);
		m.train_1 = Picture("train_1", up);
		m.train_2 = Picture("train_2", up);
		m.train_3 = Picture("train_3", up);
		m.train_4 = Picture("train_4", up);
		m.train_5 = Picture("train_5", up);
		m.lock2_train = Picture("lock2_train", up);
		m.lock3_train = Picture("lock3_train", up);
		m.lock4_train = Picture("lock4_train", up);
		m.lock5_train = Picture("lock5_train", up);
		m.cost2_train = Obj("cost2_train", up, 0, -0.5f);
		m.cost3_train = Obj("cost3_train", up, 0, -0.5f);
		m.cost4_train = Obj("cost4_train", up, 0, -0.5f);
		m.cost5_train = Obj("cost5_train", up, 0, -0.5f);
		m.play_upgrade = Button("Play_Upgrade", up, 0, -5);
		m.buy_upgrade = Button("Buy_Upgrade", up, 0, -1.2f);
		m.home_upgrade = Button("Home_Upgrade", up, -3, -5);
		m.moreGames_upgrade = Button("More_Upgrade", up, 3, -5);
		m.next_upgrade = Button("Next_Upgrade", up, 10, 0);
		m.prew_upgrade = Button("Prew_Upgrade", up, -10, 0);
		m.moneybg_upgrade = Obj("moneybg_upgrade", up, 5, 10);
		m.not_enougMoney = Obj("not_enougMoney", up, 0, 10);
		Button("StoreBtn_Upgrade", up, -5, 3);
		Add<GUIText>(Obj("Cash", up, 0.85f, 0.95f));
	}

	/// <summary>A world-space button: a box collider that the menu's raycasts hit.</summary>
	static GameObject Button(string name, GameObject parent, float x, float y, float z = 0)
	{
		GameObject go = Obj(name, parent, x, y, z);
		Add<Collider>(go).size = new Vector3(1.2f, 0.8f, 0.2f);
		return go;
	}

	/// <summary>Truck art, seen through its colour's alpha.</summary>
	static GameObject Picture(string name, GameObject parent)
	{
		GameObject go = Obj(name, parent, 0, 0.5f);
		Add<GUITexture>(go);
		return go;
	}
}
