// Working replacement of the parts of 2D Toolkit (tk2d) that the game calls: tk2dButton,
// tk2dSpriteAnimator with its clip, tk2dClippedSprite, and the namespace tk2dRuntime.TileMap.
using System;
using UnityEngine;

// A press on the button while it is enabled sends the message TouchDown to the target object, with
// the button's number for the handlers that take one.
public class tk2dButton : MonoBehaviour
{
	public GameObject targetObject;
	public string TouchDown;
	public int number;

	void OnMouseDown()
	{
		targetObject.SendMessage(TouchDown, number);
	}
}

public class tk2dSpriteAnimationClip
{
	public float time = 1f;
}

// Play() plays the clip; when its time has run, AnimationCompleted is called.
public class tk2dSpriteAnimator : MonoBehaviour
{
	public tk2dSpriteAnimationClip clip = new tk2dSpriteAnimationClip();
	public Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip> AnimationCompleted;
	float left = -1;

	public void Play()
	{
		left = clip.time;
	}

	void Update()
	{
		if (left < 0 || (left -= Time.deltaTime) > 0) return;
		left = -1;
		if (AnimationCompleted != null) AnimationCompleted(this, clip);
	}
}

public class tk2dClippedSprite : MonoBehaviour
{
	public Rect ClipRect;
}

namespace tk2dRuntime.TileMap
{
	class TileMapNamespace { }
}
