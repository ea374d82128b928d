/*
 * Runs a staged scene in which each step turns on the next object in Drag and gives it drag
 * components. "Slices"-tagged objects get them only after sliding into place. The stove coroutine
 * lights the fire on its first run and puts it out on its second, moving the camera and Filler.
 * The pot coroutine raises fill_Choc so that Update grows the ChocFill sprite. The filler
 * coroutine fills trays 1 to 4 in turn and then raises the static next flag, which Update consumes
 * once to play the closing effects and bring in NextBtn.
 */
using UnityEngine;
using System.Collections;

public class HeatingSeedsObj : MonoBehaviour {

	public GameObject[] Drag;
	public GameObject WallWork;
	public Sprite BtnOff;
	public Sprite BtnOn;
	/// <summary>
	/// One-shot flag: Update clears it on the first frame it sees it true, so the closing sounds,
	/// particles and button move run once per raise.
	/// </summary>
	public static bool next;
	bool Stove;
	bool fill_Choc;
	float tim;
	public static bool pipeBool;
	public static bool milkBool;
	/// <summary>
	/// c starts at -1 so the first Adding call, from Start, moves it to 0 and activates Drag[0];
	/// each later call advances one element, so Drag needs at least as many elements as Adding is
	/// called.
	/// </summary>
	int count, c = -1;
	GameObject obj1;
	/// <summary>
	/// Builds the names "Tray1" to "Tray4" for GameObject.Find; FillerClick advances it after each
	/// tray is filled.
	/// </summary>
	int TrayCount = 1;

	void Start () {
		iTween.MoveTo(GameObject.Find("Shade"), iTween.Hash("x", 13.23f, "speed", 9f, "delay", 0f, "islocal", true, "easetype", iTween.EaseType.linear, "loopType", iTween.LoopType.loop));
		Adding ();
		Stove = true;
	}

	void Update () {
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		if (next) {

			next = false;

			GameObject.Find("FireSound").GetComponent<AudioSource>().Stop();

			GameObject.Find("TaskSounds").transform.GetChild(Random.Range(0, 4)).gameObject.GetComponent<AudioSource>().Play();

			iTween.MoveTo(GameObject.Find("NextBtn"), iTween.Hash("x", 2.3698, "y", 0.1123f, "speed", 6f, "Delay", 2f, "islocal", true, "easetype", iTween.EaseType.spring));

			GameObject.Find("FinalParticles").transform.GetChild(Random.Range(0, 3)).gameObject.GetComponent<ParticleSystem>().Play ();
			GameObject.Find("ParSound").GetComponent<AudioSource>().Play();

		}

		if (fill_Choc) {

			// Grows ChocFill by 0.003 in height each frame at a fixed width of 0.82, so rising
			// from 0.4 to 0.79 takes about 130 frames and depends on frame rate.
			if(GameObject.Find("ChocFill").GetComponent<SpriteRenderer>().size.y < 0.79f)
			{
				GameObject.Find("ChocFill").GetComponent<SpriteRenderer>().size = new Vector2(0.82f, GameObject.Find("ChocFill").GetComponent<SpriteRenderer>().size.y + 0.003f);
			}
			else
			{

				// Clearing the flag stops the growth once the height reaches 0.79, until PotWait
				// sets it again.
				fill_Choc = false;

			}

		}
	}

	public void Adding(){

		GameObject.Find("FinalParticles").transform.GetChild(Random.Range(0, 3)).gameObject.GetComponent<ParticleSystem>().Play ();
		GameObject.Find("ParSound").GetComponent<AudioSource>().Play();

		c++;
		Drag [c].SetActive (true);
		// The first activation comes from Start, so only later steps play a task sound.
		if (c != 0) {
			GameObject.Find("TaskSounds").transform.GetChild(Random.Range(0, 4)).gameObject.GetComponent<AudioSource>().Play();
		}
		// "Slices" objects slide to a local y of -0.58 after a one second delay, and get their
		// drag components in CompAnim when the move ends; other objects are draggable at once.
		if (Drag [c].tag == "Slices") {
			iTween.MoveTo (Drag [c], iTween.Hash ("y", -0.58f, "speed", 5f, "delay", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "CompAnim", "oncompletetarget", gameObject));
		} else {
			Drag[c].AddComponent<HeatingSeedsDrag>();
			Drag[c].AddComponent<selectEffect>();
		}

	}

	/// <summary>
	/// iTween calls this by name on this gameObject; it uses whatever c holds at the moment the
	/// move completes.
	/// </summary>
	void CompAnim(){
		Drag [c].AddComponent<HeatingSeedsDrag>();
		Drag[c].AddComponent<selectEffect>();
	}

	void Pipe_WallClick()
	{
		GameObject.Find("Pipe_wheel").GetComponent<tk2dButton>().enabled = false;
		Destroy(GameObject.Find("Pipe_wheel").GetComponent<selectEffect>());
		iTween.Stop(GameObject.Find("Pipe_wheel"));
		
		// Resets the static DragRotation.count to 0 before the WallWork panel scales in.
		DragRotation.count = 0;

		iTween.ScaleTo(WallWork, iTween.Hash("x", 1.0f, "y", 1.0f, "time", 0.4f, "delay", 0f, "easetype", iTween.EaseType.easeOutElastic));

		// Public static, so other scripts can read it; set only after the wheel's button,
		// highlight and tweens are removed.
		pipeBool = true;


	}
	void Milk_WallClick()
	{
		GameObject.Find("Milk_Wall").GetComponent<tk2dButton>().enabled = false;
		Destroy(GameObject.Find("Milk_Wall").GetComponent<selectEffect>());
		iTween.Stop(GameObject.Find("Milk_Wall"));
		
		DragRotation.count = 0;
		
		iTween.ScaleTo(WallWork, iTween.Hash("x", 1.0f, "y", 1.0f, "time", 0.4f, "delay", 0f, "easetype", iTween.EaseType.easeOutElastic));
		
		milkBool = true;
		
		
	}

	/// <summary>
	/// Chooses its branch from Stove: the first run lights the fire and calls Adding at once, the
	/// second puts it out, moves the camera and Filler, then calls Adding after 1.8 seconds; both
	/// branches disable the stove button.
	/// </summary>
	IEnumerator StoveClick(){
		yield return new WaitForSeconds (0);
		if(Stove){
			GameObject.Find("H_indicators").transform.GetChild(0).gameObject.SetActive(false);
			GameObject.Find("H_StoveBtn").GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find ("H_StoveBtn").GetComponent<SpriteRenderer> ().sprite = BtnOn;

			GameObject.Find ("FirePar").transform.GetChild(0).gameObject.SetActive(true);

			GameObject.Find("FireSound").GetComponent<AudioSource>().Play();
		Adding ();
				Stove = false;
		}
		else if (!Stove) {
			GameObject.Find("H_indicators").transform.GetChild(0).gameObject.SetActive(false);
			GameObject.Find("H_StoveBtn").GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find ("H_StoveBtn").GetComponent<SpriteRenderer> ().sprite = BtnOff;
			
			GameObject.Find ("FirePar").transform.GetChild(0).gameObject.SetActive(false);

			GameObject.Find("FireSound").GetComponent<AudioSource>().Stop();

			iTween.MoveTo(GameObject.Find("Camera"), iTween.Hash("x", 1.58f, "speed", 6f, "delay", 0f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(GameObject.Find("Filler"), iTween.Hash("y", -0.33f, "speed", 4f, "delay", 0f, "islocal", true, "easetype", iTween.EaseType.linear));

			yield return new WaitForSeconds(1.8f);

			Adding ();
		}
	}

	public void MixerMove(GameObject obj){
		// Kept in a field because mixerWait reads it after 2.2 seconds; a second MixerMove call
		// within that time makes the pending coroutine move the newer object.
		obj1 = obj;
		StartCoroutine (mixerWait ());
	}

	IEnumerator mixerWait(){
		yield return new WaitForSeconds (2.2f);
		// The ping-pong loop keeps the object moving; nothing in this class stops it.
		iTween.MoveTo (obj1, iTween.Hash ("x", -1.82f, "speed", 0.7f, "delay", 0f, "islocal", true, "easetype", iTween.EaseType.spring, "loopType", iTween.LoopType.pingPong));
		GameObject.Find ("ChocoPar").transform.GetChild(0).gameObject.SetActive (true);
		yield return new WaitForSeconds (5);
		iTween.MoveTo (GameObject.Find ("ChocSplash"), iTween.Hash ("x", 0f, "y", 0f, "speed", 5f, "delay", 0f, "islocal", true, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo (GameObject.Find ("ChocSplash"), iTween.Hash ("x", 1f, "y", 1f, "speed", 3f, "delay", 0f, "easetype", iTween.EaseType.linear));
	}

	public void PotWorking(){
		StartCoroutine (PotWait ());
	}

	/// <summary>
	/// The whole pour takes 8.5 seconds: tilt, start the pour, start filling, pour for 4 more
	/// seconds, tilt back, send the pot up, then bring in the camera and the current tray.
	/// </summary>
	IEnumerator PotWait(){
		yield return new WaitForSeconds(1);
		iTween.RotateTo(GameObject.Find ("PotTurn"), iTween.Hash("z", -63f, "speed", 150f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(1);
		GameObject.Find ("ChocLiq").GetComponent<ParticleSystem> ().Play();
		GameObject.Find ("PourSound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(1);
		// From here Update grows ChocFill each frame until it reaches its height limit.
		fill_Choc = true;
		yield return new WaitForSeconds(4);
		GameObject.Find ("ChocLiq").GetComponent<ParticleSystem> ().Stop();
		iTween.RotateTo(GameObject.Find ("PotTurn"), iTween.Hash("z", 0f, "speed", 150f, "easetype", iTween.EaseType.linear));
		GameObject.Find ("PourSound").GetComponent<AudioSource>().Stop();
		yield return new WaitForSeconds(1);
		iTween.MoveTo(GameObject.Find ("PPPot"), iTween.Hash("y", 5.0f, "speed", 4f, "delay", 0f, "islocal", true, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find ("PPPot"), iTween.Hash("y", 5.0f, "speed", 4f, "delay", 0f, "islocal", true, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds(0.5f);

		iTween.MoveTo(GameObject.Find("Camera"), iTween.Hash("x", 7.28f, "speed", 6f, "delay", 0f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo (GameObject.Find ("Tray" + TrayCount), iTween.Hash ("y", -2.03f, "speed", 4f, "delay", 0f, "islocal", true, "easetype", iTween.EaseType.linear));

		// The Filler button and its highlight come back for every tray, since FillerClick removes
		// them again.
		GameObject.Find("Filler").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("Filler").AddComponent<selectEffect>();
	}

	IEnumerator FillerClick(){
		yield return new WaitForSeconds (0);
		GameObject.Find ("Filler").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("Filler").GetComponent<selectEffect> ().enabled = false;

		Destroy(GameObject.Find("Filler").GetComponent<selectEffect>());
		iTween.Stop(GameObject.Find("Filler"));
		
		GameObject.Find("FillerSound").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find ("Filler"), iTween.Hash("y", -0.927f, "speed", 1f, "delay", 0f, "islocal", true, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds (0.5f);

		iTween.ScaleTo(GameObject.Find("Filler"), iTween.Hash("x", 1f, "y", 1f, "speed", 0.6f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds (1.5f);

		// Scales every child of the current tray up to full size, one tray per filler click.
		for (int i = 0; i < GameObject.Find ("Tray"+TrayCount).transform.childCount; i++) {
			iTween.ScaleTo (GameObject.Find ("Tray"+TrayCount).transform.GetChild (i).gameObject, iTween.Hash ("x", 1f, "y", 1f, "speed", 1.2f, "easetype", iTween.EaseType.linear));
		}

		yield return new WaitForSeconds (2.0f);

		iTween.MoveTo(GameObject.Find ("Filler"), iTween.Hash("y", -0.33f, "speed", 1f, "delay", 0f, "islocal", true, "easetype", iTween.EaseType.linear));

		// Moves on to the next tray; after the fourth tray fills, TrayCount is 5 and next is raised
		// instead of Adding, which ends the scene.
		TrayCount++;

		yield return new WaitForSeconds(0.5f);

		if (TrayCount < 5) {
			Adding ();
		} else {
			next = true;
		}

	}

	/// <summary>
	/// Waits 0.4 seconds before loading the scene named "7Factory".
	/// </summary>
	public IEnumerator OnNextBtn(){
		yield return new WaitForSeconds(0.4f);
		Application.LoadLevel("7Factory");
	}
}
