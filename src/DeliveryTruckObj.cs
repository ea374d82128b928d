/*
 * Plays a scene in which a basket and two cocoa pods slide in, and two knife clicks cut the pods
 * in turn. Start plays an effect and starts TruckArrive, which brings in the basket and the pod
 * numbered by cocoNmbr, then enables the knife. KnifeClick cuts the current pod, starts
 * TruckArrive again after the first cut, and after the second cut parents "Cocos" to the basket
 * and makes the basket draggable. When the public static next flag is raised, Update consumes it
 * and slides in the next button. Adding reveals the Drag objects one by one.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class DeliveryTruckObj : MonoBehaviour {
	public GameObject[] Drag;
	public GameObject Knife;
	/// <summary>
	/// cocoNmbr picks which "Cocoa"+n object is moved and cut; it starts at 1 and KnifeClick raises
	/// it after each cut.
	/// </summary>
	int Count, cocoNmbr;
	/// <summary>
	/// Static, so it is shared by every instance; Update clears it first so each raise plays the
	/// effects only once.
	/// </summary>
	public static bool next=false;
	GameObject obj1;
	/// <summary>
	/// Index into Drag of the last object revealed; it starts at -1 so the first Adding call uses
	/// index 0.
	/// </summary>
	int c=-1;
	// Use this for initialization
	void Start () {
		Camera.main.aspect = 1.5f;
		Count=0;
		cocoNmbr=1;
		// Random.Range with int bounds excludes the upper bound, so one of children 0 to 2 plays.
		GameObject.Find ("FinalParticles").transform.GetChild(Random.Range(0,3)).gameObject.GetComponent<ParticleSystem>().Play();
		GameObject.Find ("ParSound").GetComponent<AudioSource> ().Play ();
		StartCoroutine (TruckArrive ());


	}
	void Update()
	{
		// Orientation and aspect are set again every frame, not only in Start.
		Screen.orientation =ScreenOrientation.LandscapeRight;
		Camera.main.aspect = 1.5f;
		if (next == true) {
			next = false;

			// Picks one of children 0 to 3 of "TaskSounds".
			GameObject.Find ("TaskSounds").transform.GetChild(Random.Range(0,4)).gameObject.GetComponent<AudioSource> ().Play ();
			iTween.MoveTo (GameObject.Find ("NextBtn"), iTween.Hash ("x", 3.44, "y", -2.23f, "speed", 6, "Delay", 2f, "islocal", true,
			                                                         "easetype", iTween.EaseType.spring));
			GameObject.Find ("FinalParticles").transform.GetChild(Random.Range(0,3)).gameObject.GetComponent<ParticleSystem>().Play();
			GameObject.Find ("ParSound").GetComponent<AudioSource> ().Play ();
		}
	}

	public void Adding()
	{
		GameObject.Find ("FinalParticles").transform.GetChild(Random.Range(0,3)).gameObject.GetComponent<ParticleSystem>().Play();
		GameObject.Find ("ParSound").GetComponent<AudioSource> ().Play ();
		// Each call moves one entry forward, so Drag needs at least as many entries as there are
		// calls.
		c++;

		Drag[c].SetActive (true);
		// The first reveal plays only particles and ParSound, without a task sound.
		if(c!=0)
		{
		GameObject.Find ("TaskSounds").transform.GetChild(Random.Range(0,4)).gameObject.GetComponent<AudioSource> ().Play ();
		}
		// Because c advances on every call, each Drag entry gets these components once.
		Drag[c].AddComponent<FarmingDrag>();
		Drag [c].AddComponent<ScaleBtnEffect> ();



	}
	/// <summary>
	/// Timeline: wait 4 s, stop the truck sound, slide the basket, wait 1 s, slide the pod, wait
	/// 0.7 s for effects, wait 0.2 s and show the knife, then wait 0.3 s and enable its button,
	/// about 6.2 s in all.
	/// </summary>
	IEnumerator TruckArrive()
	{
		yield return new WaitForSeconds(4f);
		GameObject.Find ("TruckSound").GetComponent<AudioSource> ().Stop ();

		iTween.MoveTo (GameObject.Find ("Basket"), iTween.Hash ("x", -2.12f, "speed", 5, "delay", 0, "islocal", true,
		                                                        "easetype", iTween.EaseType.spring, "oncomplete", string.Empty, "oncompletetarget", this.gameObject));
		yield return new WaitForSeconds(1f);
		// cocoNmbr is read here, 5 s after the coroutine starts. When KnifeClick starts this with
		// cocoNmbr 1, it raises cocoNmbr after its own 4 s wait, so this line moves "Cocoa2".
		iTween.MoveTo (GameObject.Find ("Cocoa"+cocoNmbr), iTween.Hash ("x", -0.25f, "speed", 4, "delay", 0, "islocal", true,
		                                                        "easetype", iTween.EaseType.spring, "oncomplete", string.Empty, "oncompletetarget", this.gameObject));
		yield return new WaitForSeconds(0.7f);
		GameObject.Find ("FinalParticles").transform.GetChild(Random.Range(0,3)).gameObject.GetComponent<ParticleSystem>().Play();
		GameObject.Find ("ParSound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("TaskSounds").transform.GetChild(Random.Range(0,4)).gameObject.GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds(0.2f);
		Knife.SetActive (true);
		yield return new WaitForSeconds (0.3f);
		Knife.GetComponent<tk2dButton> ().enabled = true;

		Knife.AddComponent<selectEffect>();


	}
	IEnumerator KnifeClick()
	{
		yield return new WaitForSeconds (0);
		// The button and select effect are turned off first, so the knife cannot be clicked again
		// during the cut.
		Knife.GetComponent<tk2dButton> ().enabled = false;
		Knife.GetComponent<selectEffect> ().enabled = false;
		Destroy (Knife.GetComponent<selectEffect> ());
		iTween.Stop (Knife);
		Knife.GetComponent<Animator> ().SetBool ("Cutting", true);
		GameObject.Find ("CutSound").GetComponent<AudioSource> ().Play ();
		// Only the first cut brings in another pod.
		if (cocoNmbr == 1) {
			StartCoroutine (TruckArrive ());
		}
		yield return new WaitForSeconds (4f);
		// Children 0 and 1 of the pod are its halves. Both fall to local y -2.19 while turning in
		// opposite directions (z 160 and z -180).
		iTween.MoveTo (GameObject.Find ("Cocoa"+cocoNmbr).transform.GetChild (0).gameObject, iTween.Hash ("y", -2.19f, "speed", 4, "delay", 0, "islocal", true,
			                                                                  "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompletetarget", this.gameObject));
		iTween.RotateTo (GameObject.Find ("Cocoa"+cocoNmbr).transform.GetChild (0).gameObject, iTween.Hash ("z", 160, "speed", 170, "easetype", iTween.EaseType.linear));

		iTween.MoveTo (GameObject.Find ("Cocoa"+cocoNmbr).transform.GetChild (1).gameObject, iTween.Hash ("y", -2.19f, "speed", 4, "delay", 0, "islocal", true,
			                                                                  "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompletetarget", this.gameObject));
		iTween.RotateTo (GameObject.Find ("Cocoa"+cocoNmbr).transform.GetChild (1).gameObject, iTween.Hash ("z", -180, "speed", 180, "easetype", iTween.EaseType.linear));
		Knife.GetComponent<Animator> ().SetBool ("Cutting", false);
		// Only after the second cut does the basket take the pods and become draggable.
		if (cocoNmbr == 2) {
			GameObject.Find ("Cocos").transform.parent = GameObject.Find ("Basket").transform;
			GameObject.Find ("FinalParticles").transform.GetChild(Random.Range(0,3)).gameObject.GetComponent<ParticleSystem>().Play();
			GameObject.Find ("ParSound").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("TaskSounds").transform.GetChild(Random.Range(0,4)).gameObject.GetComponent<AudioSource> ().Play ();
			Knife.SetActive (false);
			GameObject.Find("Basket").AddComponent<TruckLoadDrag>();
			GameObject.Find("Basket").AddComponent<selectEffect>();
		
		}
		// Raised last, after the halves are animated, which is the order TruckArrive depends on.
		cocoNmbr++;

	}
	void OnNextBtn()
	{
		Application.LoadLevel ("5Selection");

	}


}
