using UnityEngine;

// The engine's state is static: one test at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts a test on a fresh game, as a new run of the host would: no preferences, the scripts'
/// statics at their first values, nothing paid, then the scene loaded through the host's builders.
/// </summary>
static class Play
{
	public static void Start(string scene)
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
		Scenes.Register();
		Engine.LoadScene(scene);
	}

	/// <summary>Host commands, one a line.</summary>
	public static void Run(string commands) { Commands.Run(commands); }

	public static GameObject Find(string name) { return GameObject.Find(name); }

	public static T Get<T>(string name) where T : Component { return GameObject.Find(name).GetComponent<T>(); }

	public static bool Printed(string text) { return Engine.Output.Exists(line => line.Contains(text)); }
}
