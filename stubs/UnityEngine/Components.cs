// Stand-in for the Unity engine's components and assets (Camera, AudioSource, colliders,
// renderers, Animation, TextMesh, Sprite, AudioClip, TextAsset): not Unity's code, called members
// only. Cameras are orthographic; colliders are boxes of `size` (set by the host) round their object.
namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float orthographicSize = 5f;
		public Rect rect = new Rect(0f, 0f, 1f, 1f);
		public bool isOrthoGraphic = true;
		float fixedAspect;

		public static Camera main
		{
			get
			{
				foreach (GameObject g in GameObject.FindGameObjectsWithTag("MainCamera"))
				{
					Camera c = g.camera;
					if (c != null && c.enabled) return c;
				}
				return null;
			}
		}

		// Follows the screen until it is set.
		public float aspect
		{
			get { return fixedAspect > 0f ? fixedAspect : (float)Screen.width / Screen.height; }
			set { fixedAspect = value; }
		}

		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3(c.x + (p.x / Screen.width - 0.5f) * 2f * orthographicSize * aspect,
				c.y + (p.y / Screen.height - 0.5f) * 2f * orthographicSize, c.z + p.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3(((p.x - c.x) / (2f * orthographicSize * aspect) + 0.5f) * Screen.width,
				((p.y - c.y) / (2f * orthographicSize) + 0.5f) * Screen.height, p.z - c.z);
		}

		public Ray ScreenPointToRay(Vector3 p) { return new Ray(ScreenToWorldPoint(p), new Vector3(0f, 0f, 1f)); }
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public struct RaycastHit2D
	{
		public Collider2D collider;
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public Vector2 size = new Vector2(1f, 1f);

		// The ray runs along the camera's view, so it hits where its x and y fall inside the box.
		public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			if (!enabled || !gameObject.activeInHierarchy || !Physics2D.Inside(transform.position, size, ray.origin)) return false;
			hitInfo.collider = this;
			return true;
		}
	}

	public class Collider2D : Behaviour
	{
		public Vector2 size = new Vector2(1f, 1f);

		public bool OverlapPoint(Vector2 point)
		{
			return enabled && gameObject.activeInHierarchy && Physics2D.Inside(transform.position, size, point);
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public string sortingLayerName = "Default";
		public int sortingOrder;
	}

	public class SpriteRenderer : Renderer
	{
		public Color color = new Color(1f, 1f, 1f, 1f);
		public Sprite sprite;
	}

	public class AudioSource : Behaviour
	{
		public float volume = 1f;
		public AudioClip clip;
		public bool playOnAwake = true;

		// Makes no sound.
		public void Play() { }
	}

	// Plays a clip for the length that EngineHost.AnimationLengths gives it, 0 s unless given.
	public class Animation : Behaviour
	{
		string clip;
		double end;

		public bool Play(string animation)
		{
			float length;
			EngineHost.AnimationLengths.TryGetValue(animation, out length);
			clip = animation;
			end = EngineHost.now + length;
			return true;
		}

		public bool IsPlaying(string name) { return clip == name && isPlaying; }
		public bool isPlaying { get { return clip != null && EngineHost.Playing(end); } }
	}

	public class TextMesh : Component
	{
		public string text;
	}

	public class Sprite : Object { }

	public class AudioClip : Object
	{
		public float length;
	}

	public class TextAsset : Object
	{
		public string text;
	}
}
