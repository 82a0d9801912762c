// Stand-in for the Unity engine (not Unity itself): the camera's projection and the screen-space
// GUI pieces. Nothing is drawn; positions, rects and colours are kept so the host can show them.
using System;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;

		/// <summary>The first active camera of the scene.</summary>
		public static Camera main
		{
			get
			{
				foreach (GameObject go in Engine.objects)
				{
					Camera cam = go.GetComponent<Camera>();
					if (cam != null && cam.enabled && go.activeInHierarchy)
						return cam;
				}
				return null;
			}
		}

		float HalfHeight { get { return (float)Math.Tan(fieldOfView * Math.PI / 360.0); } }
		float Aspect { get { return (float)Screen.width / Screen.height; } }

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 l = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			float h = l.z * HalfHeight;
			return new Vector3(Screen.width * 0.5f * (1 + l.x / (h * Aspect)), Screen.height * 0.5f * (1 + l.y / h), l.z);
		}

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			float h = position.z * HalfHeight;
			Vector3 l = new Vector3((position.x / (Screen.width * 0.5f) - 1) * h * Aspect, (position.y / (Screen.height * 0.5f) - 1) * h, position.z);
			return transform.position + transform.rotation * l;
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			position.z = 1f;
			return new Ray(transform.position, ScreenToWorldPoint(position) - transform.position);
		}
	}

	public class Texture : Object { }

	public class Texture2D : Texture { }

	/// <summary>Drawn at its transform's position in screen fractions plus pixelInset; its
	/// localScale adds that fraction of the screen, centred.</summary>
	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Rect pixelInset;

		public Rect GetScreenRect()
		{
			Vector3 p = transform.position, s = transform.localScale;
			float w = s.x * Screen.width, h = s.y * Screen.height;
			return new Rect(p.x * Screen.width - w / 2 + pixelInset.x, p.y * Screen.height - h / 2 + pixelInset.y,
				w + pixelInset.width, h + pixelInset.height);
		}
	}

	public class GUIText : Behaviour
	{
		public string text = "";
		public int fontSize;
		public Color color = new Color(1f, 1f, 1f, 1f);
	}

	public class GUIStyle
	{
		public static GUIStyle none { get { return new GUIStyle(); } }
	}

	/// <summary>Immediate-mode buttons: true when a click lands in the rect (from the top left).</summary>
	public static class GUI
	{
		static bool Clicked(Rect position)
		{
			return Input.GetMouseButtonDown(0) && position.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
		}

		public static bool Button(Rect position, string text) { return Clicked(position); }

		public static bool Button(Rect position, Texture image, GUIStyle style) { return Clicked(position); }
	}
}
