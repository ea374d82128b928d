// Working replacement of the iTween tweening library, written from the game's calls: MoveTo,
// RotateTo and ScaleTo over the frame loop, with delay, time or speed, easing, looping, oncomplete,
// and Stop, Pause and Resume. A running tween is an iTween component on the moved object.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, spring, easeOutElastic, easeInBounce, easeOutQuad }
	public enum LoopType { none, loop, pingPong }

	string kind;
	Hashtable args;
	bool running, paused, backward;
	float delay, duration, elapsed;
	Vector3 from, to;

	// Keys are matched without regard to case, and numbers may be of any type.
	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, "move", args); }
	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, "rotate", args); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, "scale", args); }

	public static void Stop(GameObject target)
	{
		foreach (Component c in target.components.ToArray())
			if (c is iTween) Remove((iTween)c);
	}

	public static void Pause(GameObject target) { Hold(target, true); }
	public static void Resume(GameObject target) { Hold(target, false); }

	static void Hold(GameObject target, bool paused)
	{
		foreach (Component c in target.components)
			if (c is iTween) ((iTween)c).paused = paused;
	}

	static void Remove(iTween tween)
	{
		tween.gameObject.components.Remove(tween);
		tween.destroyed = true;
	}

	// A new tween of the same kind replaces the one that runs on the object.
	static void Launch(GameObject target, string kind, Hashtable args)
	{
		foreach (Component c in target.components.ToArray())
			if (c is iTween && ((iTween)c).kind == kind) Remove((iTween)c);
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
		tween.delay = tween.Number("delay", 0);
	}

	float Number(string key, float fallback)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : fallback;
	}

	bool Local { get { return args.ContainsKey("islocal") && (bool)args["islocal"]; } }

	Vector3 Current
	{
		get
		{
			if (kind == "rotate") return transform.localRotation.eulerAngles;
			if (kind == "scale") return transform.localScale;
			return Local ? transform.localPosition : transform.position;
		}
		set
		{
			if (kind == "rotate") transform.localRotation = Quaternion.Euler(value);
			else if (kind == "scale") transform.localScale = value;
			else if (Local) transform.localPosition = value;
			else transform.position = value;
		}
	}

	void Update()
	{
		if (paused || (delay -= Time.deltaTime) > 0) return;
		if (!running)
		{
			running = true;
			from = Current;
			to = args.ContainsKey("position") ? (Vector3)args["position"] : new Vector3(Number("x", from.x), Number("y", from.y), Number("z", from.z));
			if (kind == "rotate") to = from + new Vector3(Turn(from.x, to.x), Turn(from.y, to.y), Turn(from.z, to.z));
			duration = args.ContainsKey("time") ? Number("time", 1) : args.ContainsKey("speed") ? Vector3.Distance(from, to) / Number("speed", 1) : 1;
		}
		elapsed += Time.deltaTime;
		float t = duration <= 0 ? 1 : Math.Min(1, elapsed / duration);
		Current = from + (to - from) * Ease(backward ? 1 - t : t);
		if (t < 1) return;
		object loop = args["looptype"];
		if (loop != null && (LoopType)loop != LoopType.none)
		{
			elapsed = 0;
			backward = (LoopType)loop == LoopType.pingPong && !backward;
			return;
		}
		Remove(this);
		string oncomplete = args["oncomplete"] as string;
		if (!string.IsNullOrEmpty(oncomplete))
			((args["oncompletetarget"] as GameObject) ?? gameObject).SendMessage(oncomplete, args["oncompleteparams"]);
	}

	// As iTween, a rotation turns the short way round.
	static float Turn(float from, float to) { return Mathf.Repeat(to - from + 180, 360) - 180; }

	float Ease(float t)
	{
		object ease = args["easetype"];
		// With no easetype the tween runs linearly, where iTween's default is easeOutExpo; only
		// these five types exist, and an ease given as a string, which iTween accepts, fails this
		// cast.
		switch (ease == null ? EaseType.linear : (EaseType)ease)
		{
			case EaseType.spring: return 1 - (float)(Math.Cos(t * Math.PI * 2.5) * Math.Pow(1 - t, 2));
			case EaseType.easeOutElastic: return t >= 1 ? 1 : 1 + (float)(Math.Pow(2, -10 * t) * Math.Sin((t - 0.075) * 2 * Math.PI / 0.3));
			case EaseType.easeInBounce: return 1 - BounceOut(1 - t);
			case EaseType.easeOutQuad: return 1 - (1 - t) * (1 - t);
			default: return t;
		}
	}

	static float BounceOut(float t)
	{
		if (t < 1 / 2.75f) return 7.5625f * t * t;
		if (t < 2 / 2.75f) return 7.5625f * (t -= 1.5f / 2.75f) * t + 0.75f;
		if (t < 2.5f / 2.75f) return 7.5625f * (t -= 2.25f / 2.75f) * t + 0.9375f;
		return 7.5625f * (t -= 2.625f / 2.75f) * t + 0.984375f;
	}
}
