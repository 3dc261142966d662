// Not part of Unity: the host that does the engine's part here, so that the scripts run as they
// do in the engine. It holds the scene, runs frames (Start, Update, LateUpdate, coroutines and
// Invokes, Destroys, then a pending LoadLevel), sets the touches of the next frame, builds levels
// with the builders given to it and keeps the prefabs that Resources.Load hands out.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class EngineHost
	{
		internal sealed class Due
		{
			public Object target;
			public MonoBehaviour owner;
			public IEnumerator routine;
			public string method;
			public double at;
			public long frame;
		}

		const double Tolerance = 1e-6;
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<Due> timers = new List<Due>();
		internal static readonly List<Due> destroys = new List<Due>();
		internal static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
		internal static double now;
		internal static float delta;
		static long frame;
		internal static Touch[] touches = new Touch[0];
		static Touch[] nextTouches = new Touch[0];
		internal static bool mouseDown;
		static bool nextMouseDown;
		internal static int pendingLevel = -1;

		// The builder of each level: it makes that level's objects, as the engine loads a scene.
		public static readonly Dictionary<int, Action> Levels = new Dictionary<int, Action>();
		// The length in seconds of each animation clip, by name.
		public static readonly Dictionary<string, float> AnimationLengths = new Dictionary<string, float>();
		// Where Debug.Log, print and the service stand-ins write.
		public static TextWriter Log = Console.Out;

		// The touches of the next frame; they last one frame.
		public static void Touches(params Touch[] next) { nextTouches = next; }
		public static void MouseButtonDown() { nextMouseDown = true; }

		// Takes the object out of the scene and hands it out to Resources.Load(path).
		public static void RegisterPrefab(string path, GameObject prefab)
		{
			prefab.Leave(false);
			prefabs[path] = prefab;
		}

		// Empties the scene, the clock, the registrations and the PlayerPrefs.
		public static void Reset()
		{
			scene.Clear();
			timers.Clear();
			destroys.Clear();
			prefabs.Clear();
			Levels.Clear();
			AnimationLengths.Clear();
			now = 0;
			delta = 0f;
			frame = 0;
			touches = nextTouches = new Touch[0];
			mouseDown = nextMouseDown = false;
			pendingLevel = -1;
			Application.loadedLevel = 0;
			Screen.width = 1280;
			Screen.height = 720;
			PlayerPrefs.DeleteAll();
		}

		public static void Frame(float seconds = 1f / 60f)
		{
			now += seconds;
			delta = seconds;
			frame++;
			touches = nextTouches;
			nextTouches = new Touch[0];
			mouseDown = nextMouseDown;
			nextMouseDown = false;

			List<MonoBehaviour> fresh;
			while ((fresh = Behaviours().Where(b => !b.started && b.Live).ToList()).Count > 0)
				foreach (MonoBehaviour b in fresh)
					if (!b.started && b.Live) { b.started = true; b.Call("Start"); }
			foreach (MonoBehaviour b in Behaviours()) if (b.started && b.Live) b.Call("Update");
			foreach (MonoBehaviour b in Behaviours()) if (b.started && b.Live) b.Call("LateUpdate");

			foreach (Due d in timers.ToList())
			{
				if (d.owner.destroyed || d.owner.gameObject.destroyed) timers.Remove(d);
				else if (now + Tolerance >= d.at && frame >= d.frame)
				{
					timers.Remove(d);
					if (d.routine == null) d.owner.Call(d.method);
					else Step(d.owner, d.routine);
				}
			}
			foreach (Due d in destroys.ToList())
			{
				if (now + Tolerance < d.at) continue;
				destroys.Remove(d);
				if (!d.target.destroyed) d.target.DestroyNow();
			}
			if (pendingLevel >= 0) Load(pendingLevel);
		}

		// Every root object not kept by DontDestroyOnLoad goes, then the level's builder runs.
		public static void Load(int level)
		{
			pendingLevel = -1;
			foreach (GameObject g in scene.ToList())
				if (!g.destroyed && g.transform.parent == null && !g.kept) g.DestroyNow();
			Application.loadedLevel = level;
			Action build;
			if (Levels.TryGetValue(level, out build)) build();
		}

		internal static bool Playing(double end) { return now + Tolerance < end; }

		// Runs a coroutine to its next yield and sets when it goes on.
		internal static void Step(MonoBehaviour owner, IEnumerator routine)
		{
			if (!routine.MoveNext()) return;
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			timers.Add(new Due { owner = owner, routine = routine, at = now + (wait != null ? wait.seconds : 0f), frame = frame + 1 });
		}

		// Awake and OnEnable for an object that has become active, and its active children.
		internal static void Enable(GameObject go)
		{
			if (!go.activeInHierarchy) return;
			foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToList()) b.Wake();
			foreach (Transform child in go.transform.children.ToList()) Enable(child.gameObject);
		}

		static List<MonoBehaviour> Behaviours()
		{
			return scene.ToList().SelectMany(g => g.components.OfType<MonoBehaviour>().ToList()).ToList();
		}
	}
}
