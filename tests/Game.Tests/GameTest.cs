using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the Player in the menu, with the game's shared flags as at a first start.
public abstract class GameTest
{
	protected GameTest()
	{
		GameManager.Instance.b_ExitDialogEnable = false;
		TsAdsManager.FirstTimeFlag = false;
		Alpha_Freeze.ColOk = true;
		Player.Start();
	}

	// Plays the commands, one a line, and returns what the game did.
	protected static string Play(string commands)
	{
		return string.Concat(commands.Split('\n').Select(Player.Do));
	}

	protected static GameObject Obj(string name)
	{
		return Engine.All.First(o => o.name == name);
	}

	protected static float Alpha(string name) { return Obj(name).GetComponent<SpriteRenderer>().color.a; }

	protected static bool Enabled(string name) { return Obj(name).GetComponent<tk2dButton>().enabled; }

	// Holds the pointer on the object for the frames, moved by step each frame.
	protected static void Hold(string name, int frames, Vector3 step)
	{
		GameObject go = Obj(name);
		Input.mousePosition = Camera.main.WorldToScreenPoint(go.transform.position);
		Engine.Mouse(go, "OnMouseDown");
		for (int i = 0; i < frames; i++)
		{
			Input.mousePosition = Input.mousePosition + step;
			Engine.Mouse(go, "OnMouseDrag");
			Engine.Frame();
		}
		Engine.Mouse(go, "OnMouseUp");
	}
}
