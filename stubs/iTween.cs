// Stand-in for the iTween plug-in (not iTween itself): MoveTo, FadeTo and ScaleTo on the game
// clock. Each tween is a component on its object, so it runs while the object is active. After its
// delay it takes its start values and replaces any running tween of the same kind on the object;
// the curves are approximations, the end values exact. onComplete is sent to onCompleteTarget.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { spring, easeOutBack, easeOutExpo }

	string kind;
	Hashtable args;
	float time, delay, elapsed, alpha;
	EaseType ease;
	bool running;
	Vector3 from, to;
	readonly List<Behaviour> faded = new List<Behaviour>();
	readonly List<float> fadedFrom = new List<float>();

	/// <summary>Keys are taken in lower case, so "easeType" and "easetype" are the same.</summary>
	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			table[args[i].ToString().ToLowerInvariant()] = args[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, "move", args); }

	public static void FadeTo(GameObject target, Hashtable args) { Launch(target, "fade", args); }

	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, "scale", args); }

	static void Launch(GameObject target, string kind, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
		tween.time = Number(args, "time", 1f);
		tween.delay = Number(args, "delay", 0f);
		object e = args["easetype"];
		tween.ease = e == null ? EaseType.easeOutExpo : e is EaseType ? (EaseType)e : (EaseType)Enum.Parse(typeof(EaseType), e.ToString());
	}

	static float Number(Hashtable args, string key, float otherwise)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		if (!running)
		{
			if (elapsed < delay)
				return;
			elapsed -= delay;
			Begin();
		}
		float t = time <= 0 ? 1 : Mathf.Clamp01(elapsed / time);
		Apply(t >= 1 ? 1 : Ease(t));
		if (t < 1)
			return;
		enabled = false;
		Destroy(this);
		if (args["oncomplete"] != null)
			((args["oncompletetarget"] as GameObject) ?? gameObject).SendMessage((string)args["oncomplete"]);
	}

	void Begin()
	{
		running = true;
		foreach (Component c in gameObject.components.ToArray())
		{
			iTween other = c as iTween;
			if (other != null && other != this && other.running && other.kind == kind && other.enabled)
			{
				other.enabled = false;
				Destroy(other);
			}
		}
		if (kind == "fade")
		{
			alpha = Number(args, "alpha", 0f);
			Collect(transform);
			return;
		}
		from = kind == "move" ? transform.position : transform.localScale;
		to = args["scale"] is Vector3 ? (Vector3)args["scale"] : new Vector3(Number(args, "x", from.x), Number(args, "y", from.y), Number(args, "z", from.z));
	}

	void Collect(Transform t)
	{
		foreach (Component c in t.gameObject.components)
		{
			if (c is GUITexture)
				fadedFrom.Add(((GUITexture)c).color.a);
			else if (c is GUIText)
				fadedFrom.Add(((GUIText)c).color.a);
			else
				continue;
			faded.Add((Behaviour)c);
		}
		foreach (Transform child in t.children)
			Collect(child);
	}

	void Apply(float p)
	{
		if (kind == "move")
			transform.position = from + (to - from) * p;
		else if (kind == "scale")
			transform.localScale = from + (to - from) * p;
		else
			for (int i = 0; i < faded.Count; i++)
			{
				float a = fadedFrom[i] + (alpha - fadedFrom[i]) * p;
				GUITexture tex = faded[i] as GUITexture;
				GUIText text = faded[i] as GUIText;
				if (tex != null)
					tex.color = new Color(tex.color.r, tex.color.g, tex.color.b, a);
				else
					text.color = new Color(text.color.r, text.color.g, text.color.b, a);
			}
	}

	float Ease(float t)
	{
		double u = 1 - t;
		switch (ease)
		{
			case EaseType.spring: return (float)(1 - u * u * Math.Cos(2.5 * Math.PI * t));
			case EaseType.easeOutBack: return (float)(1 - u * u * (2.7 * u - 1.7));
			default: return (float)(1 - Math.Pow(2, -10 * t));
		}
	}
}
