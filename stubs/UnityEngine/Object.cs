// Stand-in for the Unity engine (UnityEngine.Object, Component, Behaviour, MonoBehaviour): not
// Unity's code. Only the members that src/ calls, doing their work on the scene of EngineHost.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// A destroyed object here still compares unequal to null, unlike Unity, whose == treats
	/// destroyed objects as null.
	/// </summary>
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static Object Instantiate(Object original)
		{
			GameObject prefab = original as GameObject;
			if (prefab == null) return (Object)original.MemberwiseClone();
			GameObject copy = prefab.Copy(null);
			copy.name = prefab.name + "(Clone)";
			EngineHost.Enable(copy);
			return copy;
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Object copy = Instantiate(original);
			GameObject go = copy as GameObject;
			if (go != null)
			{
				go.transform.position = position;
				go.transform.rotation = rotation;
			}
			return copy;
		}

		public static void Destroy(Object obj) { Destroy(obj, 0f); }

		public static void Destroy(Object obj, float t)
		{
			if (obj != null) EngineHost.destroys.Add(new EngineHost.Due { target = obj, at = EngineHost.now + t });
		}

		public static void DontDestroyOnLoad(Object target)
		{
			Component c = target as Component;
			GameObject go = c != null ? c.gameObject : target as GameObject;
			if (go != null) go.kept = true;
		}

		internal virtual void DestroyNow() { destroyed = true; }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public AudioSource audio { get { return gameObject.audio; } }
		public Collider collider { get { return gameObject.collider; } }
		public Collider2D collider2D { get { return gameObject.collider2D; } }
		public Camera camera { get { return gameObject.camera; } }
		public Animation animation { get { return gameObject.animation; } }
		public Renderer renderer { get { return gameObject.renderer; } }

		internal Component Clone() { return (Component)MemberwiseClone(); }

		internal override void DestroyNow()
		{
			destroyed = true;
			gameObject.components.Remove(this);
		}
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// This is a plain field, so setting it calls neither OnEnable nor OnDisable, unlike
		/// Unity's enabled property.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		public void StartCoroutine(IEnumerator routine) { EngineHost.Step(this, routine); }

		public void StopAllCoroutines() { EngineHost.timers.RemoveAll(d => d.owner == this && d.routine != null); }

		public void Invoke(string methodName, float time)
		{
			EngineHost.timers.Add(new EngineHost.Due { owner = this, method = methodName, at = EngineHost.now + time });
		}

		public static void print(object message) { Debug.Log(message); }

		internal bool Live
		{
			get { return !destroyed && enabled && !gameObject.destroyed && gameObject.activeInHierarchy; }
		}

		// Calls the script's own method of that name, private or public, as the engine does.
		internal void Call(string method)
		{
			string key = GetType().FullName + "." + method;
			MethodInfo m;
			if (!methods.TryGetValue(key, out m))
			{
				m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null);
				methods[key] = m;
			}
			// Exceptions from a script's method propagate out of EngineHost.Frame here, while
			// Unity logs them and goes on with the frame.
			if (m != null) m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
		}

		internal void Wake()
		{
			if (!awoken) { awoken = true; Call("Awake"); }
			if (enabled) Call("OnEnable");
		}
	}
}
