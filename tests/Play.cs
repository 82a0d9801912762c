using UnityEngine;

// The engine's state is static: one test at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts a test on a fresh game, as a new run of the host would: no preferences, the scripts'
/// statics at their first values, nothing paid, then the scene loaded through the host's builders.
/// </summary>
static class Play
{
	/// <summary>prepare runs on the fresh game, before the scene loads.</summary>
	public static void Start(string scene, System.Action prepare = null)
	{
		Engine.Reset();
		GoogleIAB.ResetForTest();
		GameController.currentLevel = 1;
		GameController.helprun = false;
		GameController.run_from_menu = false;
		GameController.COINSCOLLECTED = 0;
		GameController.TOTALSCORE = 0;
		MenuPage.islevelcomplete = false;
		Upgrade.truckNo = 1;
		if (prepare != null)
			prepare();
		Scenes.Register();
		Engine.LoadScene(scene);
	}

	/// <summary>Host commands, one a line.</summary>
	public static void Run(string commands) { Commands.Run(commands); }

	public static GameObject Find(string name) { return GameObject.Find(name); }

	public static T Get<T>(string name) where T : Component { return GameObject.Find(name).GetComponent<T>(); }

	public static bool Printed(string text) { return Engine.Output.Exists(line => line.Contains(text)); }

	public static int Count(string line) { return Engine.Output.FindAll(l => l == line).Count; }

	public static float Alpha(string name) { return Get<GUITexture>(name).color.a; }
}
