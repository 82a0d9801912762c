using UnityEngine;

public static partial class Scenes
{
	/// <summary>The old main menu, with its scrolling city backdrop and a decor wheel.</summary>
	static void Menu()
	{
		Add<MenuController>(Obj("MenuController"));
		Textures("title", "play_texture", "achievements_texture", "leaderboards_texture", "moregames_texture",
			"helpbutton", "settings_texture", "freecashbtn", "shareicon", "buycashbtn", "moneybag");
		Text("Coins");
		Add<MenuCityMoment>(Obj("CityBackdrop", null, -215, 0, 50));
		Add<WheelRotater>(Obj("DecorWheel", null, 0, -2, 20));
	}

	/// <summary>The garage: a camera that slides between the five trucks, each 6 m in front of its
	/// stop, so that the garage's 10 m raycast reaches it.</summary>
	static void SelectLevel()
	{
		float[] stops = { -243.55f, -253.46f, -264.13f, -275.0219f, -285.3843f };
		GameObject cam = Obj("Main Camera", null, stops[0], 2, 24.03f);
		UpgradeController garage = Add<UpgradeController>(Obj("UpgradeController"));
		garage.cam = Add<Camera>(cam);
		for (int i = 0; i < 5; i++)
			Add<Collider>(Obj("Truck_" + (i + 1), null, stops[i], 2, 30)).size = new Vector3(3, 2, 5);
		Textures("loading", "farward_texture", "back_texture", "homebtn_texture", "store_texture", "selectbuttonbg",
			"selectbuttonbg2", "freecashbtn", "buycashbtn", "moneybag");
		Text("statusbutton");
		Text("statusbutton2");
		Text("Coins");
		garage.truckcostdisplay = Text("truckcostdisplay");
		garage.availablemoneydisplay = Text("availablemoneydisplay");
		garage.statusdisplay = Text("statusdisplay");
	}

	static void StoreScene()
	{
		Add<Store>(Obj("Store"));
		Textures("store_bg", "homebtn_texture", "moregames_texture", "farward_texture", "back_texture", "noads");
	}

	static void Settings()
	{
		Add<SettingsController>(Obj("SettingsController"));
		Textures("settings_content", "reset_texture", "close_texture", "sundon", "sundoff", "popupbg", "popup",
			"popup_yes", "popup_no");
	}

	/// <summary>The help slides start transparent; HelpScript fades them in turn.</summary>
	static void Help()
	{
		Add<HelpScript>(Obj("HelpScript"));
		Textures("loading");
		for (int i = 1; i <= 5; i++)
			Texture("help_0" + i).color = new Color(0.5f, 0.5f, 0.5f, 0);
	}

	/// <summary>A screen-space picture: at scale (0, 0, 1) it is drawn at its pixelInset alone.</summary>
	static GUITexture Texture(string name, GameObject parent = null)
	{
		GameObject go = Obj(name, parent);
		go.transform.localScale = new Vector3(0, 0, 1);
		return Add<GUITexture>(go);
	}

	static void Textures(params string[] names)
	{
		foreach (string name in names)
			Texture(name);
	}

	static GUIText Text(string name, GameObject parent = null)
	{
		return Add<GUIText>(Obj(name, parent));
	}
}
