// Stand-in for the Unity engine's static services (Time, Screen, Input, Physics2D, PlayerPrefs,
// Application, Resources, Debug, WaitForSeconds, the script attributes): not Unity's code, called
// members only. The clock, the touches and the loaded level come from EngineHost.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get { return (float)EngineHost.now; } }
		public static float deltaTime { get { return EngineHost.delta; } }
	}

	// The host sets the size: 1280 x 720 unless set.
	public static class Screen
	{
		public static int width = 1280, height = 720;
		public static bool lockCursor;
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position, deltaPosition;
		public TouchPhase phase;
		public int tapCount;
	}

	public static class Input
	{
		public static int touchCount { get { return EngineHost.touches.Length; } }
		public static Touch GetTouch(int index) { return EngineHost.touches[index]; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && EngineHost.mouseDown; }
	}

	public static class Physics2D
	{
		public static Collider2D OverlapPoint(Vector2 point)
		{
			foreach (GameObject g in EngineHost.scene)
			{
				Collider2D c = g.collider2D;
				if (c != null && c.OverlapPoint(point)) return c;
			}
			return null;
		}

		// A zero direction makes this a test of the origin point.
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
		{
			RaycastHit2D hit = new RaycastHit2D();
			hit.collider = OverlapPoint(origin);
			return hit;
		}

		internal static bool Inside(Vector3 centre, Vector2 size, Vector2 point)
		{
			return System.Math.Abs(point.x - centre.x) <= size.x / 2f && System.Math.Abs(point.y - centre.y) <= size.y / 2f;
		}
	}

	// Kept in memory for the run; a missing key reads 0 or "".
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static int GetInt(string key) { object v; return prefs.TryGetValue(key, out v) && v is int ? (int)v : 0; }
		public static float GetFloat(string key) { object v; return prefs.TryGetValue(key, out v) && v is float ? (float)v : 0f; }
		public static string GetString(string key) { object v; return prefs.TryGetValue(key, out v) && v is string ? (string)v : ""; }
		public static void SetInt(string key, int value) { prefs[key] = value; }
		public static void SetFloat(string key, float value) { prefs[key] = value; }
		public static void SetString(string key, string value) { prefs[key] = value ?? ""; }
		public static void DeleteAll() { prefs.Clear(); }
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		// Takes effect at the end of the frame.
		public static void LoadLevel(int index) { EngineHost.pendingLevel = index; }
		public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }
		public static void Quit() { Debug.Log("Quit"); }
	}

	public static class Resources
	{
		// What the host registered, else a text file under Resources/ beside the program, else a
		// blank placeholder sprite named after the path.
		public static Object Load(string path)
		{
			GameObject prefab;
			if (EngineHost.prefabs.TryGetValue(path, out prefab)) return prefab;
			foreach (string extension in new[] { ".csv", ".txt" })
			{
				string file = Path.Combine(System.AppContext.BaseDirectory, "Resources", path + extension);
				if (File.Exists(file))
				{
					TextAsset asset = new TextAsset();
					asset.name = path;
					asset.text = File.ReadAllText(file);
					return asset;
				}
			}
			Sprite sprite = new Sprite();
			sprite.name = path;
			return sprite;
		}
	}

	public static class Debug
	{
		public static void Log(object message) { EngineHost.Log.WriteLine(message); }
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	[System.AttributeUsage(System.AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : System.Attribute
	{
		public RequireComponent(System.Type type) { }
	}

	public sealed class AddComponentMenu : System.Attribute
	{
		public AddComponentMenu(string menuName) { }
	}

	public sealed class ExecuteInEditMode : System.Attribute { }
}
