// The start: the Player does the host's part of the Unity engine for the game's scripts. It
// registers the nine scenes as the build list, starts in scene 0 and plays the scenes from typed
// commands, one a line, from standard input or a file named as the first argument. After each
// command it prints what the game did.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Player
{
	const string Help = "commands: scene N|NAME, tap NAME, drag NAME TARGET, rub NAME SECONDS, turn NAME SECONDS, key KEY, wait SECONDS, hit NAME TAG [COUNT], send NAME METHOD, look NAME";

	public static void Main(string[] args)
	{
		TextReader input = args.Length > 0 ? File.OpenText(args[0]) : Console.In;
		Console.WriteLine(Help);
		Console.Write(Start());
		string line;
		while ((line = input.ReadLine()) != null)
		{
			if (line.Trim().Length == 0 || line.StartsWith("#")) continue;
			Console.WriteLine("> " + line);
			Console.Write(Do(line));
		}
	}

	public static string Start()
	{
		Engine.Reset();
		Scenes.Register();
		return Do("scene 0");
	}

	// Runs one command and tells what the game did.
	public static string Do(string line)
	{
		string[] w = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		try
		{
			switch (w[0])
			{
				case "scene":
					int index;
					index = int.TryParse(w[1], out index) ? index : Engine.levels.FindIndex(l => l.Key == w[1]);
					if (index < 0 || index >= Engine.levels.Count) return "no scene " + w[1] + "\n";
					Application.LoadLevel(index);
					Engine.Run(2 * Engine.FrameTime);
					break;
				case "tap":
					Tap(Find(w[1]));
					break;
				case "drag":
					Drag(Find(w[1]), Find(w[2]));
					break;
				case "rub":
					Circle(Find(w[1]), 0.3f, 40, Seconds(w[2]));
					break;
				case "turn":
					Circle(Find(w[1]), 1, 10, Seconds(w[2]));
					break;
				case "key":
					Input.keys.Add((KeyCode)Enum.Parse(typeof(KeyCode), w[1]));
					Engine.Frame();
					Input.keys.Clear();
					break;
				case "wait":
					Engine.Run(Seconds(w[1]));
					break;
				case "hit":
					Hit(Find(w[1]), w[2], w.Length > 3 ? int.Parse(w[3]) : 1);
					break;
				case "send":
					Find(w[1]).SendMessage(w[2]);
					Engine.Frame();
					break;
				case "look":
					return Look(w[1]);
				default:
					return "unknown command: " + line + "\n" + Help + "\n";
			}
		}
		catch (IndexOutOfRangeException)
		{
			return "missing words: " + line + "\n" + Help + "\n";
		}
		catch (FormatException)
		{
			return "not a number: " + line + "\n";
		}
		catch (ArgumentException e)
		{
			return e.Message + "\n";
		}
		return Report();
	}

	static float Seconds(string word) { return float.Parse(word, CultureInfo.InvariantCulture); }

	static GameObject Find(string name)
	{
		GameObject go = GameObject.Find(name);
		if (go == null) throw new ArgumentException("no object named " + name + " is shown");
		return go;
	}

	// Each line of the log once, with how many times it happened; then the log is emptied.
	static string Report()
	{
		string report = string.Concat(Engine.log.GroupBy(l => l).Select(g => "  " + g.Key + (g.Count() > 1 ? " (x" + g.Count() + ")" : "") + "\n"));
		Engine.log.Clear();
		return report.Length > 0 ? report : "  (nothing)\n";
	}

	static void Point(Vector3 world) { Input.mousePosition = Camera.main.WorldToScreenPoint(world); }

	// A frame after the last command, the pointer goes down on the object, then each frame moves to
	// where(frame) while the object is shown, and is let go; a hidden object gets no more mouse events.
	static void Gesture(GameObject go, int frames, Func<int, Vector3> where)
	{
		Engine.Frame();
		Point(go.transform.position);
		Engine.Mouse(go, "OnMouseDown");
		Engine.Frame();
		for (int i = 1; i <= frames && go.activeInHierarchy; i++)
		{
			Point(where(i));
			Engine.Mouse(go, "OnMouseDrag");
			Engine.Frame();
		}
		if (go.activeInHierarchy) Engine.Mouse(go, "OnMouseUp");
		Engine.Frame();
	}

	static void Tap(GameObject go) { Gesture(go, 0, null); }

	static void Drag(GameObject go, GameObject target)
	{
		Vector3 from = go.transform.position, to = target.transform.position;
		Gesture(go, 15, i => from + (to - from) * (i / 15f));
	}

	// The pointer circles the object counter-clockwise, a step of degrees a frame.
	static void Circle(GameObject go, float radius, float degrees, float seconds)
	{
		Vector3 centre = go.transform.position;
		Gesture(go, (int)Math.Round(seconds / Engine.FrameTime), i => centre + new Vector3((float)Math.Cos(i * degrees * Mathf.Deg2Rad), (float)Math.Sin(i * degrees * Mathf.Deg2Rad), 0) * radius);
	}

	// The physics' part: count new objects tagged tag enter the object's trigger.
	static void Hit(GameObject go, string tag, int count)
	{
		for (int i = 0; i < count; i++)
		{
			GameObject other = new GameObject(tag);
			other.tag = tag;
			other.transform.position = go.transform.position + new Vector3(0, 0.5f, 0);
			Engine.Trigger(go, other.AddComponent<BoxCollider>());
		}
		Engine.Frame();
	}

	static string Look(string name)
	{
		GameObject go = GameObject.Find(name) ?? Engine.All.FirstOrDefault(o => o.name == name);
		if (go == null) return "no object named " + name + "\n";
		SpriteRenderer sprite = go.GetComponent<SpriteRenderer>();
		tk2dClippedSprite clipped = go.GetComponent<tk2dClippedSprite>();
		return string.Format(CultureInfo.InvariantCulture, "  {0}: position {1}, rotation {2:0.#}, scale {3}, alpha {4}, {5}{6}\n", name, go.transform.position,
			go.transform.rotation.eulerAngles.z, go.transform.localScale, sprite == null ? "-" : sprite.color.a.ToString("0.##", CultureInfo.InvariantCulture),
			go.activeInHierarchy ? "active" : "inactive", clipped == null ? "" : ", shown to " + clipped.ClipRect.width.ToString("0.##", CultureInfo.InvariantCulture));
	}
}
