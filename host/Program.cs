using System;
using UnityEngine;

/// <summary>
/// The start. It plays Unity's part: it loads the scene named by the first argument (MenuPage when
/// none is given), then runs the commands of standard input, one a line, against it. Preferences
/// are kept in playerprefs.txt in the working folder.
/// </summary>
public static class Program
{
	public static void Main(string[] args)
	{
		Scenes.Register();
		Engine.UsePrefs("playerprefs.txt");
		Engine.LoadScene(args.Length > 0 ? args[0] : "MenuPage");
		string line;
		while ((line = Console.ReadLine()) != null)
			Commands.Run(line);
	}
}
