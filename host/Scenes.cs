using UnityEngine;

/// <summary>
/// Builds each scene's named objects, as the game's scenes hold them, and hands the builders to the
/// engine by the names that the scripts load.
/// </summary>
public static partial class Scenes
{
	public static void Register()
	{
		Engine.AddScene("MenuPage", MenuPageScene);
		Engine.AddScene("menu", Menu);
		Engine.AddScene("selectlevel", SelectLevel);
		Engine.AddScene("store", StoreScene);
		Engine.AddScene("settings", Settings);
		Engine.AddScene("help", Help);
		for (int i = 1; i <= 16; i++)
			Engine.AddScene("level" + i, Level);
		Engine.AddScene("gamewin", GameWin);
		Engine.AddScene("Ingame", () => Add<Ingame>(Obj("Ingame")));
		Engine.AddScene("LevelComplete", () => Add<LevelComplete>(Obj("LevelComplete")));
		// Nothing tells what these two hold.
		Engine.AddScene("LevelFail", () => { });
		Engine.AddScene("DummyMenu", () => { });
		Engine.AddScene("drive", Drive);
	}

	/// <summary>An object at a local position under parent.</summary>
	static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0)
	{
		GameObject go = new GameObject(name);
		if (parent != null)
			go.transform.SetParent(parent.transform, false);
		go.transform.localPosition = new Vector3(x, y, z);
		return go;
	}

	static T Add<T>(GameObject go) where T : Component, new()
	{
		return go.AddComponent<T>();
	}
}
