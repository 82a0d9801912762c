using UnityEngine;

/// <summary>
/// Builds each scene's named objects, as the game's scenes hold them, and hands the builders to the
/// engine by the names that the scripts load.
/// </summary>
public static partial class Scenes
{
	public static void Register()
	{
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
