// A stand-in for the Unity engine, which no registry serves: only the members that src/Assets calls,
// doing their work plainly, and the engine's frame loop (Engine) that the example drives.
// Nothing is drawn: a Renderer is only its enabled flag.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
	}

	public struct Quaternion
	{
		public Vector3 eulerAngles;
		public static Quaternion Euler(float x, float y, float z) { return new Quaternion { eulerAngles = new Vector3(x, y, z) }; }
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point;
	}

	public class Object
	{
		string objectName;
		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static T[] FindObjectsOfType<T>() where T : Object
		{
			return Engine.components.OfType<T>().ToArray();
		}
	}

	public class GameObject : Object
	{
		readonly List<Component> components = new List<Component>();
		public Transform transform { get; private set; }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
		}

		public Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			Engine.components.Add(component);
			return component;
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Collider collider { get { return gameObject.GetComponent<Collider>(); } }
		public AudioSource audio { get { return gameObject.GetComponent<AudioSource>(); } }
	}

	public class Transform : Component
	{
		public Transform parent;
		public Vector3 localPosition;
		public Quaternion rotation;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Vector3 position
		{
			// Unlike Unity, the parent's rotation and scale are not applied here: position is only
			// the sum of local positions.
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		internal void Call(string method)
		{
			MethodInfo m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (m != null) m.Invoke(this, null);
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	// A box around the object's position, of the given size.
	public class Collider : Component
	{
		public bool enabled = true;
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public class AudioSource : Component
	{
		public float volume = 1;
	}

	// An orthographic camera looking along z over a screen of pixelWidth by pixelHeight.
	public class Camera : Component
	{
		public float orthographicSize = 5;
		public int pixelWidth = 800, pixelHeight = 600;

		/// <summary>
		/// Unlike Unity, which looks for an enabled camera tagged MainCamera, this stub takes the
		/// first Camera ever added.
		/// </summary>
		public static Camera main { get { return FindObjectsOfType<Camera>().FirstOrDefault(); } }

		float UnitsPerPixel { get { return 2 * orthographicSize / pixelHeight; } }

		public Ray ScreenPointToRay(Vector3 point)
		{
			Vector3 offset = new Vector3((point.x - pixelWidth / 2f) * UnitsPerPixel, (point.y - pixelHeight / 2f) * UnitsPerPixel, 0);
			return new Ray(transform.position + offset, new Vector3(0, 0, 1));
		}

		public Vector3 WorldToScreenPoint(Vector3 point)
		{
			Vector3 offset = point - transform.position;
			return new Vector3(offset.x / UnitsPerPixel + pixelWidth / 2f, offset.y / UnitsPerPixel + pixelHeight / 2f, offset.z);
		}
	}

	public static class Physics
	{
		// The nearest enabled collider whose box the ray, cast along z, passes through.
		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			// The ray's direction and length are ignored here, unlike Unity's Raycast, which
			// follows them.
			hit = new RaycastHit();
			foreach (Collider c in Object.FindObjectsOfType<Collider>())
			{
				Vector3 p = c.transform.position;
				float front = p.z - c.size.z / 2;
				if (c.enabled && Mathf.Abs(ray.origin.x - p.x) <= c.size.x / 2 && Mathf.Abs(ray.origin.y - p.y) <= c.size.y / 2
					&& (hit.collider == null || front < hit.point.z))
				{
					hit.collider = c;
					hit.point = new Vector3(ray.origin.x, ray.origin.y, front);
				}
			}
			return hit.collider != null;
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
	}

	public static class Mathf
	{
		public static float Abs(float f) { return Math.Abs(f); }
		public static float Sin(float f) { return (float)Math.Sin(f); }
		public static float Cos(float f) { return (float)Math.Cos(f); }
	}

	public static class Input
	{
		// Set by whoever plays the mouse.
		public static Vector3 mousePosition;
		public static bool[] mouseButtons = new bool[3];

		public static bool GetMouseButton(int button) { return mouseButtons[button]; }
	}

	// The engine's part: the objects of the scene and the frame loop that runs their behaviours.
	public static class Engine
	{
		internal static readonly List<Component> components = new List<Component>();

		public static void NewScene() { components.Clear(); }

		// One frame: Start once for each new behaviour, then Update for all, then LateUpdate for all,
		// in the order in which the behaviours were added.
		public static void Frame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			MonoBehaviour[] behaviours = Object.FindObjectsOfType<MonoBehaviour>();
			foreach (MonoBehaviour b in behaviours)
				if (!b.started)
				{
					b.started = true;
					b.Call("Start");
				}
			foreach (MonoBehaviour b in behaviours) b.Call("Update");
			foreach (MonoBehaviour b in behaviours) b.Call("LateUpdate");
		}
	}
}
