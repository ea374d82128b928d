// Stand-in for the Unity engine (UnityEngine): only the members the game's scripts use. Objects,
// components and a 2D transform keep state; the frame loop, coroutines, messages and scene loads
// live in Engine.cs. Nothing is drawn, no sound is played and no physics runs.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static void Destroy(Object obj)
		{
			if (!(obj is null)) Engine.destroyQueue.Add(obj);
		}

		public static void DontDestroyOnLoad(Object obj)
		{
			GameObject go = obj as GameObject ?? ((Component)obj).gameObject;
			go.keep = true;
		}

		// As in Unity, a destroyed object compares equal to null and tests false.
		public static implicit operator bool(Object obj) { return !(obj is null) && !obj.destroyed; }
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object other) { return ReferenceEquals(this, other); }
		public override int GetHashCode() { return base.GetHashCode(); }
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();
		internal bool keep;
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			Attach(transform);
			Engine.objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		/// <summary>
		/// Names are matched whole here, whereas Unity also reads a name that contains slashes as a
		/// path down the hierarchy.
		/// </summary>
		public static GameObject Find(string name)
		{
			return Engine.objects.Find(o => o.name == name && !o.destroyed && o.activeInHierarchy);
		}

		public void SetActive(bool value)
		{
			if (value == active) return;
			if (!value && activeInHierarchy) Engine.Disable(this);
			active = value;
			Engine.Log((value ? "show " : "hide ") + name);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			foreach (RequireComponent need in typeof(T).GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(need.type) == null) Attach((Component)Activator.CreateInstance(need.type));
			T component = new T();
			Attach(component);
			Engine.Call(component, "Awake", null);
			return component;
		}

		void Attach(Component component)
		{
			component.gameObject = this;
			// The name is copied once, so renaming the object later leaves its components' names
			// as they were; in Unity a component's name is always its object's name.
			component.name = name;
			components.Add(component);
		}

		public T GetComponent<T>() where T : class { return GetComponent(typeof(T)) as T; }

		internal Component GetComponent(Type type)
		{
			return components.Find(c => type.IsInstanceOfType(c) && !c.destroyed);
		}

		public void SendMessage(string methodName) { Engine.Send(this, methodName, null); }
		public void SendMessage(string methodName, object value) { Engine.Send(this, methodName, value); }
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public Coroutine StartCoroutine(System.Collections.IEnumerator routine) { return Engine.Start(this, routine); }
		public void Invoke(string methodName, float time) { Engine.Invoke(this, methodName, time); }
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.Euler(0, 0, 0);
		public Vector3 localScale = new Vector3(1, 1, 1);
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		// Only positions add up along the hierarchy; a parent's rotation and scale do not carry over.
		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public Quaternion rotation { get { return localRotation; } set { localRotation = value; } }

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 world = position;
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
				position = world;
			}
		}

		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }

		public Vector3 right
		{
			get
			{
				float z = localRotation.eulerAngles.z * Mathf.Deg2Rad;
				return new Vector3((float)Math.Cos(z), (float)Math.Sin(z), 0);
			}
		}

		public void Rotate(float x, float y, float z)
		{
			localRotation = Quaternion.Euler(localRotation.eulerAngles + new Vector3(x, y, z));
		}
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
		/// <summary>
		/// Compares exactly, where Unity's == on vectors also treats nearly equal vectors as equal.
		/// </summary>
		public static bool operator ==(Vector2 a, Vector2 b) { return a.x == b.x && a.y == b.y; }
		public static bool operator !=(Vector2 a, Vector2 b) { return !(a == b); }
		public override bool Equals(object other) { return other is Vector2 v && v == this; }
		public override int GetHashCode() { return x.GetHashCode() ^ y.GetHashCode(); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public Vector3(float x, float y) : this(x, y, 0) { }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float f) { return new Vector3(a.x * f, a.y * f, a.z * f); }
		public static float Distance(Vector3 a, Vector3 b)
		{
			Vector3 d = a - b;
			return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
		}
		public override string ToString() { return string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z); }
	}

	// A 2D stand-in: the rotation is kept as its Euler angles.
	public struct Quaternion
	{
		Vector3 angles;
		public static Quaternion Euler(Vector3 euler) { return new Quaternion { angles = euler }; }
		public static Quaternion Euler(float x, float y, float z) { return Euler(new Vector3(x, y, z)); }
		public Vector3 eulerAngles
		{
			get { return new Vector3(Mathf.Repeat(angles.x, 360), Mathf.Repeat(angles.y, 360), Mathf.Repeat(angles.z, 360)); }
		}
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public static class Mathf
	{
		public const float Rad2Deg = 57.29578f, Deg2Rad = 0.01745329f;
		public static float Atan2(float y, float x) { return (float)Math.Atan2(y, x); }
		public static float Repeat(float t, float length) { return t - (float)Math.Floor(t / length) * length; }
		public static float DeltaAngle(float current, float target)
		{
			float delta = Repeat(target - current, 360);
			return delta > 180 ? delta - 360 : delta;
		}
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();
		public static int Range(int min, int max) { return random.Next(min, max); }
		/// <summary>
		/// The maximum itself is never returned here, while Unity's float Range may return it.
		/// </summary>
		public static float Range(float min, float max) { return min + (float)random.NextDouble() * (max - min); }
	}

	public static class Time
	{
		/// <summary>
		/// Every frame lasts Engine.FrameTime, and time is the frame count times that, instead of
		/// the measured clock Unity uses.
		/// </summary>
		public static float deltaTime { get { return Engine.FrameTime; } }
		public static float time { get { return Engine.frame * Engine.FrameTime; } }
	}

	public static class Input
	{
		// Set by the host.
		public static Vector3 mousePosition;
		public static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		public static bool GetKey(KeyCode key) { return keys.Contains(key); }
	}

	public enum KeyCode { Escape }
	public enum ScreenOrientation { Portrait, LandscapeLeft, LandscapeRight, Landscape = LandscapeLeft }

	public static class Screen
	{
		public static ScreenOrientation orientation;
		public static bool fullScreen;
	}

	public static class Cursor
	{
		public static bool visible = true;
	}

	public static class Debug
	{
		// The game's debug lines are dropped; a build for players shows none either.
		public static void Log(object message) { }
	}

	public static class Application
	{
		public static void LoadLevel(int index) { Engine.pendingLevel = index; }
		public static void LoadLevel(string name) { Engine.pendingLevel = Engine.levels.FindIndex(l => l.Key == name); }
		/// <summary>
		/// Both only write to the log: no page opens and the program goes on running, unlike a
		/// Unity player build.
		/// </summary>
		public static void OpenURL(string url) { Engine.Log("open " + url); }
		public static void Quit() { Engine.Log("quit"); }
	}

	// An orthographic camera on a 1500 x 1000 screen, 100 pixels a unit, centred on its position.
	public class Camera : Behaviour
	{
		public float aspect = 1.5f;

		public static Camera main
		{
			get { GameObject cam = Engine.objects.Find(o => o.tag == "MainCamera" && !o.destroyed && o.activeInHierarchy); return cam ? cam.GetComponent<Camera>() : null; }
		}

		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3(c.x + (p.x - 750) / 100, c.y + (p.y - 500) / 100, c.z + p.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3((p.x - c.x) * 100 + 750, (p.y - c.y) * 100 + 500, p.z - c.z);
		}
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying;
		public void Play() { isPlaying = true; Engine.Log("play " + name); }
		public void Stop()
		{
			if (isPlaying) Engine.Log("stop " + name);
			isPlaying = false;
		}
	}

	public class Sprite : Object { }

	public class Material
	{
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
		public Vector2 GetTextureOffset(string name) { Vector2 v; offsets.TryGetValue(name, out v); return v; }
		public void SetTextureOffset(string name, Vector2 value) { offsets[name] = value; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public int sortingOrder;
		public Material sharedMaterial = new Material();
	}

	public class SpriteRenderer : Renderer
	{
		public Color color = new Color(1, 1, 1, 1);
		public Sprite sprite;
		public Vector2 size;
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying;
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class Rigidbody : Component
	{
		public bool useGravity;
	}

	public class Rigidbody2D : Component
	{
		public Vector2 force;
		public float angularVelocity;
		public bool simulated;
		public void AddForce(Vector2 value) { if (simulated) force = new Vector2(force.x + value.x, force.y + value.y); }
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider { }
	public class PolygonCollider2D : Component { }

	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public void SetBool(string name, bool value) { bools[name] = value; }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal System.Collections.IEnumerator routine;
		internal string method;
		internal float resumeAt;
		internal int frame;
		internal bool done;
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		internal readonly Type type;
		public RequireComponent(Type type) { this.type = type; }
	}

	public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
	public class SpaceAttribute : Attribute { public SpaceAttribute(float height) { } }
}
