/*
 * Runs a staged factory scene in which each finished stage calls Adding, which activates the next
 * object in Drag and attaches drag and select behaviour to it. The stage coroutines move scene
 * objects with iTween and call Adding, or start the next tween, when they finish. Every scene
 * object is looked up by name with GameObject.Find on each use, so renaming one in the scene
 * breaks these lookups. Several methods are reached only by their string names (Invoke
 * "HideArrow", iTween oncomplete "MoveComp" and "ColorComp", and the tk2dButton TouchDown
 * "Color_Btn"), so renaming them silently stops those calls. The static next flag, set in BoxPack,
 * is polled in Update to reveal the next button and play the end effects once.
 */
using System;
using System.Collections;
using UnityEngine;

public class Factory2Obj : MonoBehaviour
{
	/// <summary>
	/// Objects revealed one per step and indexed by c; each must be present in the array in step
	/// order.
	/// </summary>
	public GameObject[] Drag;

	public GameObject Bg_Lights;

	/// <summary>
	/// True while Update is fading FreezeTexture in; FreezeScreen sets it and Update clears it when
	/// the fade completes.
	/// </summary>
	private bool Freezing;

	/// <summary>
	/// One-shot signal set by BoxPack and cleared by Update on the first frame that sees it.
	/// </summary>
	public static bool next;

	/// <summary>
	/// Static counter, set to zero in Start.
	/// </summary>
	public static int SuckerCount;

	/// <summary>
	/// Static counter, set to zero in Start.
	/// </summary>
	public static int LoadCount;

	/// <summary>
	/// Current step index; it starts at -1 so the first Adding, called from Start, reveals Drag[0].
	/// </summary>
	public int c = -1;

	private bool BtnM;

	public GameObject FreezeTexture;

	public Sprite btn_On;

	public Sprite Light_On;

	public Sprite btn_Off;

	public Sprite Light_Off;

	public Sprite boxClose;

	/// <summary>
	/// Seconds each light flash stays on; re-rolled between 0.1 and 0.5 each time the light sweep
	/// wraps.
	/// </summary>
	private float tim;

	/// <summary>
	/// Position of the light sweep, from 1 to 45 after a wrap.
	/// </summary>
	private int count;

	private GameObject obj1;

	/// <summary>
	/// Number of machine buttons pressed in Machine_Btn; the fourth press advances the step.
	/// </summary>
	private int MCount;

	/// <summary>
	/// Current alpha of FreezeTexture during the fade.
	/// </summary>
	private float Fval;

	/// <summary>
	/// Index of the next packed item to throw in FinalPack, from 0 to 3.
	/// </summary>
	private int packer;

	public GameObject Arrow;

	private void Start()
	{
		Camera.main.aspect = 1.5f;
		// The Shade object moves repeatedly toward local x 13.23 for as long as the scene runs.
		iTween.MoveTo(GameObject.Find("Shade"), iTween.Hash(new object[]
		{
			"x",
			13.23f,
			"speed",
			9f,
			"delay",
			0f,
			"islocal",
			true,
			"easetype",
			iTween.EaseType.linear,
			"loopType",
			iTween.LoopType.loop
		}));
		this.tim = UnityEngine.Random.Range(0.1f, 0.5f);
		base.StartCoroutine(this.Lightening());
		this.Freezing = false;
		this.Fval = 0f;
		// Reveals Drag[0]; because c becomes 0, Adding plays no task sound on this first step.
		this.Adding();
		this.BtnM = true;
		this.MCount = 0;
		this.packer = 0;
		Factory2Obj.SuckerCount = 0;
		Factory2Obj.LoadCount = 0;
		// Every wrapper under the group for the selected packet is switched on; FinalPack later
		// consumes them from child 0.
		for (int i = 0; i < GameObject.Find("Wrappers" + GameManager.Instance.Select_Packet).transform.childCount; i++)
		{
			GameObject.Find("Wrappers" + GameManager.Instance.Select_Packet).transform.GetChild(i).gameObject.SetActive(true);
		}
	}

	/// <summary>
	/// Shows the first Electricity child for 2 seconds after a random 2 to 4 second wait, then
	/// starts a fresh copy of itself so the effect repeats indefinitely.
	/// </summary>
	private IEnumerator Electri()
	{
		yield return new WaitForSeconds(UnityEngine.Random.Range(2f, 4f));
		GameObject.Find("Electricity").transform.GetChild(0).gameObject.SetActive(true);
		GameObject.Find("LightSound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(2f);
		GameObject.Find("Electricity").transform.GetChild(0).gameObject.SetActive(false);
		base.StartCoroutine(this.Electri());
		yield break;
	}

	/// <summary>
	/// Flashes Bg_Lights on for tim seconds, shifts it 1.0655 right, and restarts itself. After a
	/// wrap count is 1 at x 0, so step k sits at (k-1)*1.0655; step 45 is at about 46.88, and the
	/// next call sees 46 and wraps back to 0.
	/// </summary>
	private IEnumerator Lightening()
	{
		this.count++;
		if (this.count > 45)
		{
			this.Bg_Lights.transform.localPosition = new Vector2(0f, 0f);
			this.count = 1;
			this.tim = UnityEngine.Random.Range(0.1f, 0.5f);
		}
		this.Bg_Lights.SetActive(true);
		yield return new WaitForSeconds(this.tim);
		this.Bg_Lights.SetActive(false);
		this.Bg_Lights.transform.localPosition = new Vector2(this.Bg_Lights.transform.localPosition.x + 1.0655f, 0f);
		base.StartCoroutine(this.Lightening());
		yield break;
	}

	private void Update()
	{
		// The orientation is reapplied every frame, not just once.
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		if (Factory2Obj.next)
		{
			// Cleared before the effects run so they fire only once per signal.
			Factory2Obj.next = false;
			iTween.MoveTo(GameObject.Find("NextBtn"), iTween.Hash(new object[]
			{
				"x",
				33.39f,
				"y",
				-2.2f,
				"speed",
				6f,
				"Delay",
				3f,
				"islocal",
				true,
				"easetype",
				iTween.EaseType.spring
			}));
			// Random.Range with int bounds excludes the upper bound, so this picks particle 0 to 2
			// and the next line sound 0 to 3.
			GameObject.Find("FinalParticles").transform.GetChild(UnityEngine.Random.Range(0, 3)).gameObject.GetComponent<ParticleSystem>().Play();
			GameObject.Find("TaskSounds").transform.GetChild(UnityEngine.Random.Range(0, 4)).gameObject.GetComponent<AudioSource>().Play();
			GameObject.Find("ParSound").GetComponent<AudioSource>().Play();
		}
		if (this.Freezing)
		{
			if (this.FreezeTexture.GetComponent<SpriteRenderer>().color.a < 1f)
			{
				// Alpha rises by 0.28 per second, so the texture reaches full opacity after about
				// 1 / 0.28, roughly 3.6 seconds.
				this.Fval += 0.28f * Time.deltaTime;
				this.FreezeTexture.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, this.Fval);
			}
			else
			{
				// Once opaque, control passes to Alpha_Freeze and the looping freeze sound is
				// stopped.
				this.Freezing = false;
				this.FreezeTexture.GetComponent<Alpha_Freeze>().enabled = true;
				GameObject.Find("FreezeSound").GetComponent<AudioSource>().Stop();
			}
		}
	}

	/// <summary>
	/// Advances to the next step: plays a random particle and sound, increments c, and activates
	/// Drag[c] with drag and select components attached. Calling it after the last element of Drag
	/// is used throws an index error.
	/// </summary>
	public void Adding()
	{
		GameObject.Find("FinalParticles").transform.GetChild(UnityEngine.Random.Range(0, 3)).gameObject.GetComponent<ParticleSystem>().Play();
		GameObject.Find("ParSound").GetComponent<AudioSource>().Play();
		this.c++;
		// The hint arrow shows only for the second step and is hidden two seconds later by HideArrow.
		if (this.c == 1)
		{
			this.Arrow.SetActive(true);
			base.Invoke("HideArrow", 2f);
		}
		this.Drag[this.c].SetActive(true);
		if (this.c != 0)
		{
			GameObject.Find("TaskSounds").transform.GetChild(UnityEngine.Random.Range(0, 4)).gameObject.GetComponent<AudioSource>().Play();
		}
		this.Drag[this.c].AddComponent<Factory2Drag>();
		this.Drag[this.c].AddComponent<selectEffect>();
	}

	private void HideArrow()
	{
		this.Arrow.SetActive(false);
	}

	/// <summary>
	/// Waits 1.5 seconds, then shows FreezeTexture and sets Freezing so Update starts the fade from
	/// the current Fval.
	/// </summary>
	public IEnumerator FreezeScreen()
	{
		yield return new WaitForSeconds(1.5f);
		GameObject.Find("FreezeSound").GetComponent<AudioSource>().Play();
		this.FreezeTexture.SetActive(true);
		this.Freezing = true;
		yield break;
	}

	/// <summary>
	/// Lowers the Freezer, then after one second pans the camera and tray to the right together.
	/// </summary>
	public IEnumerator AfterFreeze()
	{
		yield return new WaitForSeconds(0f);
		iTween.MoveTo(GameObject.Find("Freezer"), iTween.Hash(new object[]
		{
			"y",
			0.4f,
			"speed",
			3f,
			"delay",
			0f,
			"islocal",
			true,
			"easetype",
			iTween.EaseType.linear
		}));
		yield return new WaitForSeconds(1f);
		iTween.MoveTo(GameObject.Find("Camera"), iTween.Hash(new object[]
		{
			"x",
			19.7f,
			"speed",
			4f,
			"delay",
			0f,
			"islocal",
			true,
			"easetype",
			iTween.EaseType.linear
		}));
		iTween.MoveTo(GameObject.Find("FreezedTray"), iTween.Hash(new object[]
		{
			"x",
			18.6f,
			"speed",
			5f,
			"delay",
			0f,
			"islocal",
			true,
			"easetype",
			iTween.EaseType.linear
		}));
		yield break;
	}

	/// <summary>
	/// Handles one machine button, where i is 1-based and picks child i-1 of MButtons, LightsM and
	/// Pipes_Colliders. The button is disabled so it cannot be counted twice; after four presses
	/// Adding advances the step.
	/// </summary>
	private IEnumerator Machine_Btn(int i)
	{
		yield return new WaitForSeconds(0f);
		GameObject.Find("MButtons").transform.GetChild(i - 1).gameObject.GetComponent<tk2dButton>().enabled = false;
		UnityEngine.Object.Destroy(GameObject.Find("MButtons").transform.GetChild(i - 1).gameObject.GetComponent<ScaleBtnEffect>());
		iTween.Stop(GameObject.Find("MButtons").transform.GetChild(i - 1).gameObject);
		this.MCount++;
		GameObject.Find("BlowerSound").GetComponent<AudioSource>().Play();
		GameObject.Find("MButtons").transform.GetChild(i - 1).gameObject.GetComponent<SpriteRenderer>().sprite = this.btn_On;
		GameObject.Find("LightsM").transform.GetChild(i - 1).gameObject.GetComponent<SpriteRenderer>().sprite = this.Light_On;
		GameObject.Find("Pipes_Colliders").transform.GetChild(i - 1).gameObject.SetActive(true);
		if (this.MCount == 4)
		{
			this.Adding();
		}
		yield break;
	}

	/// <summary>
	/// Lifts ColorMachine, then slides it and the camera right; when the camera tween ends, iTween
	/// calls MoveComp on this object.
	/// </summary>
	public IEnumerator ColorsMove()
	{
		yield return new WaitForSeconds(1.5f);
		iTween.MoveTo(GameObject.Find("ColorMachine"), iTween.Hash(new object[]
		{
			"y",
			3.22f,
			"speed",
			2f,
			"delay",
			0f,
			"islocal",
			true,
			"easetype",
			iTween.EaseType.linear
		}));
		yield return new WaitForSeconds(0.7f);
		GameObject.Find("ColorMachine").transform.localScale = new Vector3(1f, 1f, 1f);
		iTween.MoveTo(GameObject.Find("ColorMachine"), iTween.Hash(new object[]
		{
			"x",
			23.29f,
			"speed",
			2f,
			"delay",
			0f,
			"islocal",
			true,
			"easetype",
			iTween.EaseType.linear
		}));
		iTween.MoveTo(GameObject.Find("Camera"), iTween.Hash(new object[]
		{
			"x",
			25.86f,
			"speed",
			2f,
			"delay",
			0f,
			"islocal",
			true,
			"easetype",
			iTween.EaseType.linear,
			"oncomplete",
			"MoveComp",
			"oncompletetarget",
			base.gameObject
		}));
		yield break;
	}

	/// <summary>
	/// Re-targets every machine button to Color_Btn and hides all pipe colliders, then enables only
	/// the last button, so the colour sequence starts from the last button and works toward the
	/// first. Pipes_Colliders needs at least as many children as MButtons.
	/// </summary>
	private void MoveComp()
	{
		for (int i = 0; i < GameObject.Find("MButtons").transform.childCount; i++)
		{
			GameObject.Find("MButtons").transform.GetChild(i).gameObject.GetComponent<tk2dButton>().TouchDown = "Color_Btn";
			GameObject.Find("Pipes_Colliders").transform.GetChild(i).gameObject.SetActive(false);
		}
		GameObject.Find("MButtons").transform.GetChild(GameObject.Find("MButtons").transform.childCount - 1).gameObject.GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("MButtons").transform.GetChild(GameObject.Find("MButtons").transform.childCount - 1).gameObject.AddComponent<ScaleBtnEffect>();
	}

	/// <summary>
	/// Handles one colour button, where i is 1-based. It turns the button and light off and drops
	/// BuntiesThrow child i-1 into PackingMachine.
	/// </summary>
	private IEnumerator Color_Btn(int i)
	{
		yield return new WaitForSeconds(0f);
		GameObject.Find("MButtons").transform.GetChild(i - 1).gameObject.GetComponent<tk2dButton>().enabled = false;
		UnityEngine.Object.Destroy(GameObject.Find("MButtons").transform.GetChild(i - 1).gameObject.GetComponent<ScaleBtnEffect>());
		iTween.Stop(GameObject.Find("MButtons").transform.GetChild(i - 1).gameObject);
		GameObject.Find("MButtons").transform.GetChild(i - 1).gameObject.GetComponent<SpriteRenderer>().sprite = this.btn_Off;
		GameObject.Find("LightsM").transform.GetChild(i - 1).gameObject.GetComponent<SpriteRenderer>().sprite = this.Light_Off;
		iTween.Stop(GameObject.Find("MPipes"));
		this.obj1 = GameObject.Find("BuntiesThrow").transform.GetChild(i - 1).gameObject;
		// Reparenting removes the child from BuntiesThrow. Because buttons are pressed from last
		// to first, only the highest index is removed each time and the lower indices stay valid.
		GameObject.Find("BuntiesThrow").transform.GetChild(i - 1).gameObject.transform.parent = GameObject.Find("PackingMachine").transform;
		iTween.MoveTo(this.obj1, iTween.Hash(new object[]
		{
			"y",
			0.49f,
			"speed",
			2f,
			"delay",
			0f,
			"islocal",
			true,
			"easetype",
			iTween.EaseType.linear
		}));
		yield return new WaitForSeconds(1.1f);
		// Each index sends ColorMachine to its own x, then ColorComp enables the previous button.
		// For example, i = 4 gives index 3, x 24.2, and ColorComp(3) enables button child 2.
		if (i - 1 == 3)
		{
			iTween.MoveTo(GameObject.Find("ColorMachine"), iTween.Hash(new object[]
			{
				"x",
				24.2f,
				"speed",
				2f,
				"delay",
				0f,
				"islocal",
				true,
				"easetype",
				iTween.EaseType.linear,
				"oncompleteparams",
				i - 1,
				"oncomplete",
				"ColorComp",
				"oncompletetarget",
				base.gameObject
			}));
		}
		if (i - 1 == 2)
		{
			iTween.MoveTo(GameObject.Find("ColorMachine"), iTween.Hash(new object[]
			{
				"x",
				24.97f,
				"speed",
				2f,
				"delay",
				0f,
				"islocal",
				true,
				"easetype",
				iTween.EaseType.linear,
				"oncompleteparams",
				i - 1,
				"oncomplete",
				"ColorComp",
				"oncompletetarget",
				base.gameObject
			}));
		}
		if (i - 1 == 1)
		{
			iTween.MoveTo(GameObject.Find("ColorMachine"), iTween.Hash(new object[]
			{
				"x",
				25.8f,
				"speed",
				2f,
				"delay",
				0f,
				"islocal",
				true,
				"easetype",
				iTween.EaseType.linear,
				"oncompleteparams",
				i - 1,
				"oncomplete",
				"ColorComp",
				"oncompletetarget",
				base.gameObject
			}));
		}
		// The first button ends the sequence: the step advances and ColorMachine rises off to y 7
		// after a one-second delay.
		if (i - 1 == 0)
		{
			this.Adding();
			iTween.MoveTo(GameObject.Find("ColorMachine"), iTween.Hash(new object[]
			{
				"y",
				7f,
				"speed",
				2.5f,
				"delay",
				1f,
				"islocal",
				true,
				"easetype",
				iTween.EaseType.linear,
				"oncomplete",
				string.Empty,
				"oncompletetarget",
				base.gameObject
			}));
		}
		yield break;
	}

	/// <summary>
	/// a is the zero-based index of the button just used; the button at a-1 is enabled next. The
	/// index 0 branch never calls this, so a-1 is not negative here.
	/// </summary>
	private void ColorComp(int a)
	{
		GameObject.Find("MButtons").transform.GetChild(a - 1).gameObject.GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("MButtons").transform.GetChild(a - 1).gameObject.AddComponent<ScaleBtnEffect>();
	}

	/// <summary>
	/// Packs one item per call. packer 0, 1 and 2 raise the wrapper group to y 0.26, 1.13 and 2.05,
	/// one wrapper is removed, the gate opens and closes, and Packed child packer is thrown.
	/// </summary>
	public IEnumerator FinalPack()
	{
		yield return new WaitForSeconds(0f);
		if (this.packer == 0)
		{
			iTween.MoveTo(GameObject.Find("Wrappers" + GameManager.Instance.Select_Packet), iTween.Hash(new object[]
			{
				"y",
				0.26f,
				"speed",
				2f,
				"delay",
				0f,
				"islocal",
				true,
				"easetype",
				iTween.EaseType.linear
			}));
		}
		if (this.packer == 1)
		{
			iTween.MoveTo(GameObject.Find("Wrappers" + GameManager.Instance.Select_Packet), iTween.Hash(new object[]
			{
				"y",
				1.13f,
				"speed",
				2f,
				"delay",
				0f,
				"islocal",
				true,
				"easetype",
				iTween.EaseType.linear
			}));
		}
		if (this.packer == 2)
		{
			iTween.MoveTo(GameObject.Find("Wrappers" + GameManager.Instance.Select_Packet), iTween.Hash(new object[]
			{
				"y",
				2.05f,
				"speed",
				2f,
				"delay",
				0f,
				"islocal",
				true,
				"easetype",
				iTween.EaseType.linear
			}));
		}
		GameObject.Find("SlideSound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(1f);
		// Always destroys child 0. After Destroy takes effect the next wrapper becomes child 0, so
		// wrappers are consumed in order.
		UnityEngine.Object.Destroy(GameObject.Find("Wrappers" + GameManager.Instance.Select_Packet).transform.GetChild(0).gameObject);
		iTween.ScaleTo(GameObject.Find("Gate"), iTween.Hash(new object[]
		{
			"x",
			0.85f,
			"time",
			0.4f,
			"easetype",
			iTween.EaseType.linear
		}));
		yield return new WaitForSeconds(1.2f);
		iTween.ScaleTo(GameObject.Find("Gate"), iTween.Hash(new object[]
		{
			"x",
			1f,
			"time",
			0.4f,
			"easetype",
			iTween.EaseType.linear
		}));
		// The packed item stays frozen until simulated is set, so that is set before the push and
		// the spin.
		GameObject.Find("Packed" + GameManager.Instance.Select_Packet).transform.GetChild(this.packer).gameObject.GetComponent<Rigidbody2D>().simulated = true;
		// A push of 190 on x plus 90 degrees per second of spin sends the item out through the
		// gate.
		GameObject.Find("Packed" + GameManager.Instance.Select_Packet).transform.GetChild(this.packer).gameObject.GetComponent<Rigidbody2D>().AddForce(new Vector2(190f, 0f));
		GameObject.Find("Packed" + GameManager.Instance.Select_Packet).transform.GetChild(this.packer).gameObject.GetComponent<Rigidbody2D>().angularVelocity = 90f;
		GameObject.Find("ThrowSound").GetComponent<AudioSource>().Play();
		this.packer++;
		yield return new WaitForSeconds(1f);
		// After the third item the camera pans on. Three seconds later all packed items lose their
		// physics, so they stop moving, and become draggable. Otherwise Adding reveals the next
		// step.
		if (this.packer == 3)
		{
			iTween.MoveTo(GameObject.Find("Camera"), iTween.Hash(new object[]
			{
				"x",
				30.53f,
				"speed",
				2f,
				"delay",
				0f,
				"islocal",
				true,
				"easetype",
				iTween.EaseType.linear,
				"oncomplete",
				string.Empty,
				"oncompletetarget",
				base.gameObject
			}));
			yield return new WaitForSeconds(3f);
			for (int i = 0; i < GameObject.Find("Packed" + GameManager.Instance.Select_Packet).transform.childCount; i++)
			{
				UnityEngine.Object.Destroy(GameObject.Find("Packed" + GameManager.Instance.Select_Packet).transform.GetChild(i).gameObject.GetComponent<Rigidbody2D>());
				UnityEngine.Object.Destroy(GameObject.Find("Packed" + GameManager.Instance.Select_Packet).transform.GetChild(i).gameObject.GetComponent<PolygonCollider2D>());
			}
			yield return new WaitForSeconds(0.2f);
			GameObject.Find("FinalParticles").transform.GetChild(UnityEngine.Random.Range(0, 3)).gameObject.GetComponent<ParticleSystem>().Play();
			GameObject.Find("TaskSounds").transform.GetChild(UnityEngine.Random.Range(0, 4)).gameObject.GetComponent<AudioSource>().Play();
			GameObject.Find("ParSound").GetComponent<AudioSource>().Play();
			for (int j = 0; j < GameObject.Find("Packed" + GameManager.Instance.Select_Packet).transform.childCount; j++)
			{
				GameObject.Find("Packed" + GameManager.Instance.Select_Packet).transform.GetChild(j).gameObject.AddComponent<Factory2Drag>();
				GameObject.Find("Packed" + GameManager.Instance.Select_Packet).transform.GetChild(j).gameObject.AddComponent<selectEffect>();
			}
		}
		else
		{
			this.Adding();
		}
		yield break;
	}

	/// <summary>
	/// Closes the box: disables its button, removes the Packed group for the selected packet and
	/// the box's first child, swaps in the closed sprite, and half a second later advances the
	/// step.
	/// </summary>
	private IEnumerator BoxClick()
	{
		yield return new WaitForSeconds(0f);
		GameObject.Find("Box").GetComponent<tk2dButton>().enabled = false;
		UnityEngine.Object.Destroy(GameObject.Find("Box").GetComponent<selectEffect>());
		iTween.Stop(GameObject.Find("Box"));
		UnityEngine.Object.Destroy(GameObject.Find("Packed" + GameManager.Instance.Select_Packet));
		UnityEngine.Object.Destroy(GameObject.Find("Box").transform.GetChild(0).gameObject);
		GameObject.Find("Box").GetComponent<SpriteRenderer>().sprite = this.boxClose;
		yield return new WaitForSeconds(0.5f);
		this.Adding();
		yield break;
	}

	/// <summary>
	/// After 2 seconds removes the Box, drives the Van to x 50, hides DoorM, and sets next so
	/// Update reveals the next button.
	/// </summary>
	public IEnumerator BoxPack()
	{
		yield return new WaitForSeconds(2f);
		UnityEngine.Object.Destroy(GameObject.Find("Box"));
		iTween.MoveTo(GameObject.Find("Van"), iTween.Hash(new object[]
		{
			"x",
			50f,
			"speed",
			4f,
			"delay",
			0.2f,
			"islocal",
			true,
			"easetype",
			iTween.EaseType.linear
		}));
		GameObject.Find("DoorM").SetActive(false);
		Factory2Obj.next = true;
		yield break;
	}

	private void OnNextBtn()
	{
		Application.LoadLevel("8FinalScene");
	}
}
