using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The scripts keep their state in statics and the engine stand-in keeps one scene: one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Builds objects as a scene holds them, runs frames and taps, on the engine stand-in.
/// </summary>
static class Scene
{
	public static StringWriter Log;

	// Empties the engine and sets every static of the scripts back to its first value.
	public static void Reset()
	{
		EngineHost.Reset();
		EngineHost.Log = Log = new StringWriter();
		foreach (Type t in typeof(AppCount).Assembly.GetTypes().Where(t => t.Namespace == null && !t.Name.StartsWith("<")))
		{
			foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Where(f => !f.IsInitOnly && !f.IsLiteral))
				f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
			if (t.TypeInitializer != null) t.TypeInitializer.Invoke(null, null);
		}
	}

	public static GameObject Make(string name, GameObject parent = null, float x = 0f, float y = 0f, string tag = "Untagged", bool active = true)
	{
		GameObject g = new GameObject(name);
		g.tag = tag;
		if (parent != null) g.transform.parent = parent.transform;
		g.transform.position = new Vector3(x, y, 0f);
		g.SetActive(active);
		return g;
	}

	public static T Add<T>(string name, GameObject parent = null, float x = 0f, float y = 0f, string tag = "Untagged") where T : Component, new()
	{
		return Make(name, parent, x, y, tag).AddComponent<T>();
	}

	// A touchable object: an AudioSource, the collider its script clicks through, then the script.
	public static T Button<T>(string name, GameObject parent = null, float x = 0f, float y = 0f, bool flat = false, string tag = "Untagged") where T : Component, new()
	{
		GameObject g = Make(name, parent, x, y, tag);
		g.AddComponent<AudioSource>();
		if (flat) g.AddComponent<Collider2D>(); else g.AddComponent<Collider>();
		return g.AddComponent<T>();
	}

	public static UILabel Label(string name, GameObject parent = null, string text = "", bool active = true)
	{
		UILabel label = Make(name, parent, active: active).AddComponent<UILabel>();
		label.text = text;
		return label;
	}

	// A dialogue line that types itself out.
	public static UILabel Line(string name, GameObject parent, string text, bool active = true)
	{
		UILabel label = Label(name, parent, text, active);
		label.gameObject.AddComponent<TypewriterEffect>();
		return label;
	}

	public static Camera Camera(string tag, float size = 5f)
	{
		Camera cam = Add<Camera>(tag, tag: tag);
		cam.orthographicSize = size;
		cam.transform.position = new Vector3(0f, 0f, -10f);
		return cam;
	}

	public static void Frames(int count = 1, float seconds = 1f / 60f)
	{
		for (int i = 0; i < count; i++) EngineHost.Frame(seconds);
	}

	public static void Touch(Vector2 at, TouchPhase phase, int tapCount = 1)
	{
		EngineHost.Touches(new Touch { position = at, phase = phase, tapCount = tapCount });
		EngineHost.Frame();
	}

	// A finger down and up on the object, seen through the camera: two frames.
	public static void Tap(GameObject target, Camera cam)
	{
		Vector2 at = cam.WorldToScreenPoint(target.transform.position);
		Touch(at, TouchPhase.Began);
		Touch(at, TouchPhase.Ended);
	}

	public static int Count(string logged)
	{
		return Log.ToString().Split('\n').Count(line => line.Contains(logged));
	}
}
