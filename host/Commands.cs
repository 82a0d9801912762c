using System;
using System.Globalization;
using System.Text;
using UnityEngine;

/// <summary>
/// The host's commands: click NAME, click X Y, drag NAME X Y, key K, axis NAME VALUE, wait SECONDS,
/// show [NAME] and prefs. Screen points are pixels from the bottom left.
/// </summary>
public static class Commands
{
	/// <summary>Runs one command a line.</summary>
	public static void Run(string script)
	{
		foreach (string line in script.Split('\n'))
		{
			string[] a = line.Split(new[] { ' ', '\t', '\r' }, StringSplitOptions.RemoveEmptyEntries);
			if (a.Length > 0)
				Do(a);
		}
	}

	static float F(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	static void Do(string[] a)
	{
		Vector3 p;
		switch (a[0])
		{
			case "click":
				if (a.Length > 2)
					p = new Vector3(F(a[1]), F(a[2]), 0);
				else if (!Locate(a[1], out p))
					return;
				Engine.Pointer(p.x, p.y);
				Engine.Button(true);
				Engine.Frame();
				Engine.Button(false);
				Engine.Frame();
				break;
			case "drag":
				if (!Locate(a[1], out p))
					return;
				Engine.Pointer(p.x, p.y);
				Engine.Button(true);
				Engine.Frame();
				for (int i = 1; i <= 10; i++)
				{
					Engine.Pointer(p.x + (F(a[2]) - p.x) * i / 10, p.y + (F(a[3]) - p.y) * i / 10);
					Engine.Frame();
				}
				Engine.Button(false);
				Engine.Frame();
				break;
			case "key":
				Engine.Key(a[1]);
				Engine.Frame();
				break;
			case "axis":
				Engine.Axis(a[1], F(a[2]));
				break;
			case "wait":
				Engine.Wait(F(a[1]));
				break;
			case "show":
				string name = string.Join(" ", a, 1, a.Length - 1);
				foreach (GameObject go in Engine.Objects)
					if (go.activeInHierarchy && (name == "" || go.name == name))
						Engine.Log(Describe(go));
				break;
			case "prefs":
				foreach (string line in Engine.Prefs())
					Engine.Log(line);
				break;
			default:
				Engine.Log("unknown command: " + a[0]);
				break;
		}
	}

	/// <summary>Where a click lands on the object: the middle of a GUITexture's rect, a GUIText's
	/// place, or else the object's position seen from the main camera.</summary>
	static Vector3 ScreenPoint(GameObject go)
	{
		if (go.guiTexture != null)
		{
			Rect r = go.guiTexture.GetScreenRect();
			return new Vector3(r.x + r.width / 2, r.y + r.height / 2, 1);
		}
		Vector3 pos = go.transform.position;
		if (go.guiText != null)
			return new Vector3(pos.x * Screen.width, pos.y * Screen.height, 1);
		Camera cam = Camera.main;
		return cam == null ? new Vector3(0, 0, -1) : cam.WorldToScreenPoint(pos);
	}

	static bool Locate(string name, out Vector3 p)
	{
		GameObject go = GameObject.Find(name);
		p = go ? ScreenPoint(go) : Vector3.zero;
		if (!go)
			Engine.Log("no active object " + name);
		else if (p.z <= 0 || p.x < 0 || p.y < 0 || p.x >= Screen.width || p.y >= Screen.height)
			Engine.Log(name + " is off screen");
		else
			return true;
		return false;
	}

	static string Describe(GameObject go)
	{
		StringBuilder s = new StringBuilder(go.name);
		s.Append(" pos ").Append(go.transform.position).Append(" rot ").Append(go.transform.eulerAngles);
		Vector3 p = ScreenPoint(go);
		if (p.z > 0)
			s.AppendFormat(CultureInfo.InvariantCulture, " screen ({0:F0}, {1:F0})", p.x, p.y);
		if (go.guiTexture != null)
			s.Append(" rect ").Append(go.guiTexture.GetScreenRect()).AppendFormat(CultureInfo.InvariantCulture, " alpha {0:F2}", go.guiTexture.color.a);
		if (go.guiText != null)
			s.Append(" text \"").Append(go.guiText.text).Append('"');
		return s.ToString();
	}
}
