// Stand-in for the Unity engine (UnityEngine.GameObject and Transform): not Unity's code. Every new
// GameObject joins the scene of EngineHost; Find and the tag searches see active objects only.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf { get; private set; }
		internal bool kept;
		internal readonly List<Component> components = new List<Component>();
		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }

		public GameObject() : this("New Game Object") { }

		public GameObject(string name)
		{
			this.name = name;
			activeSelf = true;
			transform = new Transform();
			Attach(transform);
			EngineHost.scene.Add(this);
		}

		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			bool was = activeInHierarchy;
			activeSelf = value;
			if (!was) EngineHost.Enable(this);
		}

		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			// As the engine's serializer leaves them: public strings empty, public arrays empty.
			foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public))
			{
				if (f.GetValue(c) != null) continue;
				if (f.FieldType == typeof(string)) f.SetValue(c, "");
				else if (f.FieldType.IsArray) f.SetValue(c, System.Array.CreateInstance(f.FieldType.GetElementType(), 0));
			}
			Attach(c);
			MonoBehaviour b = c as MonoBehaviour;
			if (b != null && activeInHierarchy) b.Wake();
			return c;
		}

		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Collider2D collider2D { get { return GetComponent<Collider2D>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public static GameObject Find(string name) { return Active().FirstOrDefault(g => g.name == name); }
		public static GameObject FindWithTag(string tag) { return Active().FirstOrDefault(g => g.tag == tag); }
		public static GameObject[] FindGameObjectsWithTag(string tag) { return Active().Where(g => g.tag == tag).ToArray(); }

		static IEnumerable<GameObject> Active() { return EngineHost.scene.Where(g => g.activeInHierarchy); }

		void Attach(Component c)
		{
			c.gameObject = this;
			components.Add(c);
		}

		// Copies this object, its children and its components (field values and all) into the scene.
		internal GameObject Copy(Transform parent)
		{
			GameObject copy = new GameObject(name);
			copy.tag = tag;
			copy.activeSelf = activeSelf;
			copy.transform.parent = parent;
			copy.transform.position = transform.position;
			copy.transform.rotation = transform.rotation;
			foreach (Component c in components)
			{
				if (c is Transform) continue;
				Component clone = c.Clone();
				MonoBehaviour b = clone as MonoBehaviour;
				if (b != null) b.awoken = b.started = false;
				copy.Attach(clone);
			}
			foreach (Transform child in transform.children) child.gameObject.Copy(copy.transform);
			return copy;
		}

		internal override void DestroyNow()
		{
			if (transform.parent != null) transform.parent.children.Remove(transform);
			Leave(true);
		}

		// Takes this object and its children out of the scene: destroyed, or kept as a prefab.
		internal void Leave(bool destroy)
		{
			destroyed |= destroy;
			EngineHost.scene.Remove(this);
			foreach (Transform child in transform.children) child.gameObject.Leave(destroy);
		}
	}

	public class Transform : Component
	{
		Vector3 local;
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Quaternion rotation;

		// Children move with their parent; there is no rotation or scale.
		public Vector3 position
		{
			get { return parentTransform == null ? local : parentTransform.position + local; }
			set { local = parentTransform == null ? value : value - parentTransform.position; }
		}

		// Keeps the world position, as the engine does; null makes the object a root.
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 at = position;
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
				position = at;
			}
		}

		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }
	}
}
