// Stand-in for the Unity engine's player loop: the part of UnityEngine that the host drives. One
// frame is a fixed 1/30 s: Start, Update, coroutines, Invoke, then Destroy and a requested scene
// load at the end of the frame. The host registers the build list, sets the input, sends mouse and
// trigger events, and reads what the game did from the log.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float FrameTime = 1f / 30;
		// The build list: scene name and the host's builder of its objects.
		public static readonly List<KeyValuePair<string, Action>> levels = new List<KeyValuePair<string, Action>>();
		// What the game did: levels loaded, URLs opened, quit, sounds started and stopped, objects shown and hidden.
		public static readonly List<string> log = new List<string>();
		public static int level = -1;
		internal static int frame, pendingLevel = -1;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<Coroutine> invokes = new List<Coroutine>();
		static readonly Dictionary<KeyValuePair<Type, string>, MethodInfo> methods = new Dictionary<KeyValuePair<Type, string>, MethodInfo>();

		internal static void Log(string line) { log.Add(line); }

		public static void Run(float seconds)
		{
			for (int i = (int)Math.Round(seconds / FrameTime); i > 0; i--) Frame();
		}

		public static void Frame()
		{
			frame++;
			MonoBehaviour[] behaviours = objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToArray();
			foreach (MonoBehaviour b in behaviours)
				if (!b.started && Live(b)) { b.started = true; Call(b, "Start", null); }
			foreach (MonoBehaviour b in behaviours)
				if (b.started && Live(b)) Call(b, "Update", null);
			foreach (Coroutine c in coroutines.ToArray())
			{
				if (c.owner.destroyed || !c.owner.gameObject.activeInHierarchy) c.done = true;
				else if (c.frame < frame && Time.time >= c.resumeAt) Step(c);
			}
			coroutines.RemoveAll(c => c.done);
			foreach (Coroutine i in invokes.ToArray())
				if (Time.time >= i.resumeAt && invokes.Remove(i) && !i.owner.destroyed) Call(i.owner, i.method, null);
			EndOfFrame();
		}

		static bool Live(Behaviour b) { return b.enabled && !b.destroyed && b.gameObject.activeInHierarchy; }

		static void EndOfFrame()
		{
			DestroyQueued();
			if (pendingLevel < 0) return;
			level = pendingLevel;
			pendingLevel = -1;
			foreach (GameObject o in objects.Where(o => o.transform.parent == null && !o.keep).ToArray()) DestroyNow(o);
			int mark = log.Count;
			levels[level].Value();
			log.RemoveRange(mark, log.Count - mark);
			DestroyQueued();
			Log("load " + level + " " + levels[level].Key);
		}

		public static void Reset()
		{
			foreach (GameObject o in objects.Where(o => o.transform.parent == null).ToArray()) DestroyNow(o);
			destroyQueue.Clear();
			coroutines.Clear();
			invokes.Clear();
			log.Clear();
			Input.keys.Clear();
			pendingLevel = level = -1;
		}

		static void DestroyQueued()
		{
			Object[] queued = destroyQueue.ToArray();
			destroyQueue.Clear();
			foreach (Object o in queued) DestroyNow(o);
		}

		static void DestroyNow(Object obj)
		{
			if (obj.destroyed) return;
			GameObject go = obj as GameObject;
			if (go == null)
			{
				Component c = (Component)obj;
				if (c is MonoBehaviour && Live((MonoBehaviour)c)) Call(c, "OnDisable", null);
				c.gameObject.components.Remove(c);
				c.destroyed = true;
				return;
			}
			if (go.activeInHierarchy) Disable(go);
			go.transform.parent = null;
			Remove(go);
		}

		static void Remove(GameObject go)
		{
			foreach (Transform child in go.transform.children.ToArray()) Remove(child.gameObject);
			foreach (Component c in go.components) c.destroyed = true;
			objects.Remove(go);
			go.destroyed = true;
		}

		internal static void Disable(GameObject go)
		{
			foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToArray())
				if (b.enabled) Call(b, "OnDisable", null);
			foreach (Transform child in go.transform.children.ToArray())
				if (child.gameObject.activeSelf) Disable(child.gameObject);
		}

		internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine c = new Coroutine { owner = owner, routine = routine };
			coroutines.Add(c);
			Step(c);
			return c;
		}

		static void Step(Coroutine c)
		{
			try
			{
				if (!c.routine.MoveNext()) { c.done = true; return; }
			}
			catch (Exception e)
			{
				c.done = true;
				Log("error in " + c.owner.GetType().Name + " coroutine: " + e.Message);
				return;
			}
			WaitForSeconds wait = c.routine.Current as WaitForSeconds;
			c.frame = frame;
			c.resumeAt = wait == null ? 0 : Time.time + wait.seconds;
		}

		internal static void Invoke(MonoBehaviour owner, string method, float time)
		{
			invokes.Add(new Coroutine { owner = owner, method = method, resumeAt = Time.time + time });
		}

		// Calls the method of that name on the component, private and inherited ones too; an argument
		// is passed only to a method that takes one, and an IEnumerator method starts as a coroutine.
		internal static void Call(Component target, string name, object arg)
		{
			KeyValuePair<Type, string> key = new KeyValuePair<Type, string>(target.GetType(), name);
			MethodInfo method;
			if (!methods.TryGetValue(key, out method))
			{
				for (Type t = target.GetType(); method == null && t != null; t = t.BaseType)
					method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).FirstOrDefault(m => m.Name == name);
				methods[key] = method;
			}
			if (method == null) return;
			try
			{
				object result = method.Invoke(target, method.GetParameters().Length == 0 ? null : new[] { arg });
				if (result is IEnumerator) ((MonoBehaviour)target).StartCoroutine((IEnumerator)result);
			}
			catch (TargetInvocationException e)
			{
				// As in Unity, a script's exception is reported and the frame goes on.
				Log("error in " + target.GetType().Name + "." + name + ": " + e.InnerException.Message);
			}
		}

		internal static void Send(GameObject go, string name, object arg)
		{
			foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToArray()) Call(b, name, arg);
		}

		// OnMouseDown, OnMouseDrag, OnMouseUp: sent to the enabled scripts of an active object.
		public static void Mouse(GameObject go, string evt)
		{
			foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToArray())
				if (Live(b)) Call(b, evt, null);
		}

		// The physics' part: the collider enters the trigger of go and stays in it.
		public static void Trigger(GameObject go, Collider col)
		{
			foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToArray())
			{
				Call(b, "OnTriggerEnter", col);
				Call(b, "OnTriggerStay", col);
			}
		}

		public static IEnumerable<GameObject> All { get { return objects; } }
	}
}
