// Stand-in for the Unity engine (not Unity itself): time, input, saved preferences, scene loading,
// logging, sound and the screen.
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; private set; }
		public static float deltaTime { get; private set; }
		public static float timeScale = 1f;

		internal static void Advance(float step)
		{
			deltaTime = step * timeScale;
			time += deltaTime;
		}

		internal static void Reset()
		{
			time = deltaTime = 0f;
			timeScale = 1f;
		}
	}

	public static class Input
	{
		public static Vector3 mousePosition { get; internal set; }
		internal static bool down, up, held;
		internal static readonly HashSet<string> keys = new HashSet<string>();
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		/// <summary>
		/// Only button 0 can ever be pressed here, whereas Unity also reports buttons 1 and 2.
		/// </summary>
		public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && up; }
		/// <summary>
		/// An unknown key name gives false here, where Unity throws an ArgumentException.
		/// </summary>
		public static bool GetKeyDown(string name) { return keys.Contains(name); }

		public static float GetAxis(string axisName)
		{
			float v;
			// An unknown axis gives 0 here, where Unity throws an ArgumentException.
			return axes.TryGetValue(axisName, out v) ? v : 0f;
		}

		internal static void EndFrame()
		{
			down = up = false;
			keys.Clear();
		}

		internal static void Reset()
		{
			EndFrame();
			held = false;
			axes.Clear();
			mousePosition = Vector3.zero;
		}
	}

	/// <summary>Typed like Unity's: an int read of a key saved as a string gives the default.
	/// Kept in a file between runs when the host names one.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		static string file;

		internal static void Use(string path)
		{
			values.Clear();
			file = path;
			if (file == null || !System.IO.File.Exists(file))
				return;
			foreach (string line in System.IO.File.ReadAllLines(file))
			{
				string[] p = line.Split('\t');
				if (p.Length == 3)
					values[p[0]] = p[1] == "int" ? (object)int.Parse(p[2], CultureInfo.InvariantCulture) : p[2];
			}
		}

		static void Set(string key, object value)
		{
			values[key] = value;
			if (file == null)
				return;
			List<string> lines = new List<string>();
			foreach (string line in Lines())
				lines.Add(line);
			System.IO.File.WriteAllLines(file, lines);
		}

		internal static IEnumerable<string> Lines()
		{
			foreach (KeyValuePair<string, object> kv in values)
				yield return kv.Key + "\t" + (kv.Value is int ? "int" : "string") + "\t" + kv.Value;
		}

		public static bool HasKey(string key) { return values.ContainsKey(key); }

		public static int GetInt(string key)
		{
			object v;
			return values.TryGetValue(key, out v) && v is int ? (int)v : 0;
		}

		public static string GetString(string key)
		{
			object v;
			return values.TryGetValue(key, out v) && v is string ? (string)v : "";
		}

		public static void SetInt(string key, int value) { Set(key, value); }
		public static void SetString(string key, string value) { Set(key, value); }
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		public static void LoadLevel(string name) { Engine.RequestLoad(name); }
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Log(message == null ? "Null" : message.ToString()); }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;

		/// <summary>
		/// Plays nothing here, where Unity would start the clip.
		/// </summary>
		public void Play() { }
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	public static class Screen
	{
		public static int width { get; private set; }
		public static int height { get; private set; }
		public static bool fullScreen { get; private set; }

		/// <summary>The monitor's own mode.</summary>
		public static Resolution currentResolution
		{
			// Always 1920 by 1080 at 60 Hz here, whatever the monitor is.
			get { return new Resolution { width = 1920, height = 1080, refreshRate = 60 }; }
		}

		public static void SetResolution(int width, int height, bool fullscreen, int preferredRefreshRate)
		{
			Screen.width = width;
			Screen.height = height;
			fullScreen = fullscreen;
			Debug.Log("screen " + width + "x" + height + (fullscreen ? " full screen" : " windowed"));
		}

		internal static void Reset()
		{
			width = 1280;
			height = 720;
			fullScreen = false;
		}

		static Screen() { Reset(); }
	}

	/// <summary>Placeholder images ship in the output's Resources folder.</summary>
	public static class Resources
	{
		public static Object Load(string path)
		{
			string file = Path.Combine(System.AppContext.BaseDirectory, "Resources", path + ".png");
			return System.IO.File.Exists(file) ? new Texture2D { name = Path.GetFileName(path) } : null;
		}
	}
}
