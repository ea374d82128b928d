/*
 * Runs a farming scene in which each tool is revealed only after the previous one finishes its
 * animation. Adding advances the counter c, activates the next Drag entry and attaches FarmingDrag
 * and ScaleBtnEffect to it. The public entry points store the touched object in obj1 and start a
 * timed iTween coroutine, while the shovel coroutines look up their objects by name. Each
 * coroutine ends by calling Adding, except Water2Work_Wait, which sets the static next flag.
 * Update turns that flag into the celebration effects and brings in the button that loads the next
 * scene.
 */
using UnityEngine;
using System.Collections;

public class FarmingObj : MonoBehaviour { 

	/// <summary>
	/// Tools in the order Adding reveals them; the array needs one entry per Adding call, or
	/// indexing past its end throws.
	/// </summary>
	public GameObject[] Drag;
	/// <summary>
	/// Growth stages of the first tree; WaterWork_Wait reads indices 0 to 4, so it needs at least
	/// five entries.
	/// </summary>
	public GameObject[] LTree;
	/// <summary>
	/// Same five-stage layout for the second tree, read by Water2Work_Wait.
	/// </summary>
	public GameObject[] L2Tree;
	/// <summary>
	/// Static, so it is shared by every instance and keeps its value across scene loads; setting it
	/// to true makes the next Update run the completion effects once.
	/// </summary>
	public static bool next;
	/// <summary>
	/// Object animated by whichever seed or water coroutine is running; because there is only one
	/// field, starting a second such coroutine before the first ends makes the first continue on
	/// the new object.
	/// </summary>
	GameObject obj1;
	/// <summary>
	/// Index of the most recently revealed Drag entry; starting at -1 lets the first Adding call,
	/// from Start, reveal Drag[0].
	/// </summary>
	int c=-1;
	// Use this for initialization
	void Start () {
		// Fixes the camera to a 3:2 width-to-height ratio whatever the device screen is.
		Camera.main.aspect = 1.5f;
		// Reveals the first tool, so c becomes 0.
		Adding();
		TsAdsManager.ShowUnityAd();
	}
	
	// Update is called once per frame
	void Update () {
		// Reapplied every frame, so orientation and aspect stay fixed even if something else
		// changes them.
		Screen.orientation=ScreenOrientation.Landscape;
		Camera.main.aspect = 1.5f;
		
		if(next)
		{
			// Cleared before the effects run, so they play once each time the flag is set.
			next=false;
			// Random.Range with ints excludes the upper bound, so this picks child 0 to 3 and
			// TaskSounds needs at least four children; FinalParticles below likewise needs at
			// least three.
			GameObject.Find("TaskSounds").transform.GetChild(Random.Range(0,4)).gameObject.GetComponent<AudioSource>().Play();
			// Slides the button to local (3.44, -2.23) at 6 units per second with a spring ease.
			iTween.MoveTo(GameObject.Find("NextBtn"),iTween.Hash("x",3.44,"y",-2.23f,"speed",6f,"Delay", 2f,"islocal",true,"easetype",iTween.EaseType.spring));		
			GameObject.Find("FinalParticles").transform.GetChild(Random.Range(0,3)).gameObject.GetComponent<ParticleSystem>().Play();
				GameObject.Find("ParSound").GetComponent<AudioSource>().Play();
		}
	}

	/// <summary>
	/// Advances to the next step: plays a random particle effect and its sound, activates Drag[c+1]
	/// and makes it draggable. Called from Start and at the end of every step coroutine here except
	/// Water2Work_Wait.
	/// </summary>
	public void Adding()
	{
		
		GameObject.Find("FinalParticles").transform.GetChild(Random.Range(0,3)).gameObject.GetComponent<ParticleSystem>().Play();
		GameObject.Find("ParSound").GetComponent<AudioSource>().Play();
		// The first call moves c from -1 to 0.
		c++;
		Drag[c].SetActive(true);
		// The first reveal happens at scene start, so the task-complete sound plays only from the
		// second tool onward.
		if(c!=0){
		GameObject.Find("TaskSounds").transform.GetChild(Random.Range(0,4)).gameObject.GetComponent<AudioSource>().Play();
		}
		Drag[c].AddComponent<FarmingDrag>();
		Drag[c].AddComponent<ScaleBtnEffect>();
	}

	
	/// <summary>
	/// Digs a hole in three passes with the first shovel, after disabling its tk2dButton and
	/// destroying its selectEffect. Each pass moves the shovel a little, grows Dig1 and shows soil
	/// on the blade, tilts the shovel while its child 0 is visible, then shrinks the blade soil and
	/// grows the Soil1 pile. Dig1 and Soil1 step through scales 0.5, 0.8 and 1, so the hole and
	/// pile reach full size on the third pass.
	/// </summary>
	IEnumerator Shovel1_work()
	{
		yield return new WaitForSeconds(0.0f);
		GameObject.Find("PShovel").GetComponent<tk2dButton>().enabled=false;
		Destroy(GameObject.Find("PShovel").GetComponent<selectEffect>());
		// Stops any tween already running on the shovel so the move below is the only one acting
		// on it.
		iTween.Stop(GameObject.Find("PShovel"));
		// Speed-based tweens take time in proportion to distance, while the waits below are fixed,
		// so changing these target positions changes how long a move takes but not the schedule.
		iTween.MoveTo(GameObject.Find("PShovel"),iTween.Hash("x",-3.764f,"y",-1.076f,"speed",0.7f,"delay",0f,"islocal",true,"easetype",iTween.EaseType.linear));
		GameObject.Find("ShovelSound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.5f);	
		iTween.ScaleTo(GameObject.Find("SoilShovel"),iTween.Hash("x",0.5f,"y",0.5f,"speed",6f,"easetype",iTween.EaseType.linear));	
		iTween.ScaleTo(GameObject.Find("Dig1"),iTween.Hash("x",0.5f,"y",0.5f,"speed",5f,"easetype",iTween.EaseType.linear));		
		yield return new WaitForSeconds(0.6f);	
		// Tilting from 0 to 7 degrees at 35 degrees per second takes about 0.2 s, which ends
		// inside the 0.3 s wait that follows.
		iTween.RotateTo(GameObject.Find("PShovel"),iTween.Hash("z",7f,"speed",35f,"easetype",iTween.EaseType.linear));		
		GameObject.Find("PShovel").transform.GetChild(0).gameObject.SetActive(true);
		yield return new WaitForSeconds(0.3f);	
		iTween.ScaleTo(GameObject.Find("SoilShovel"),iTween.Hash("x",0f,"y",0f,"speed",5f,"easetype",iTween.EaseType.linear));	
		iTween.ScaleTo(GameObject.Find("Soil1"),iTween.Hash("x",0.5f,"y",0.5f,"speed",5f,"easetype",iTween.EaseType.linear));				
		yield return new WaitForSeconds(0.5f);	
		// Returning from 7 to 0 degrees at 55 degrees per second takes about 0.13 s.
		iTween.RotateTo(GameObject.Find("PShovel"),iTween.Hash("z",0f,"speed",55f,"easetype",iTween.EaseType.linear));	
		GameObject.Find("PShovel").transform.GetChild(0).gameObject.SetActive(false);
		yield return new WaitForSeconds(0.5f);	
		GameObject.Find("ShovelSound").GetComponent<AudioSource>().Play();
		// The second pass starts from a slightly lower position than the first, and the third
		// lower again.
		iTween.MoveTo(GameObject.Find("PShovel"),iTween.Hash("x",-3.735f,"y",-1.125f,"speed",0.65f,"delay",0f,"islocal",true,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(0.01f);	
		iTween.ScaleTo(GameObject.Find("SoilShovel"),iTween.Hash("x",0.5f,"y",0.5f,"speed",6f,"easetype",iTween.EaseType.linear));	
		iTween.ScaleTo(GameObject.Find("Dig1"),iTween.Hash("x",0.8f,"y",0.8f,"speed",5f,"easetype",iTween.EaseType.linear));	
		yield return new WaitForSeconds(0.6f);	
		iTween.RotateTo(GameObject.Find("PShovel"),iTween.Hash("z",7f,"speed",35f,"easetype",iTween.EaseType.linear));
		GameObject.Find("PShovel").transform.GetChild(0).gameObject.SetActive(true);
		yield return new WaitForSeconds(0.3f);	
		iTween.ScaleTo(GameObject.Find("SoilShovel"),iTween.Hash("x",0f,"y",0f,"speed",5f,"easetype",iTween.EaseType.linear));	
		iTween.ScaleTo(GameObject.Find("Soil1"),iTween.Hash("x",0.8f,"y",0.8f,"speed",5f,"easetype",iTween.EaseType.linear));	
		yield return new WaitForSeconds(0.5f);	
		iTween.RotateTo(GameObject.Find("PShovel"),iTween.Hash("z",0f,"speed",55f,"easetype",iTween.EaseType.linear));	
		GameObject.Find("PShovel").transform.GetChild(0).gameObject.SetActive(false);
		yield return new WaitForSeconds(0.5f);	
		GameObject.Find("ShovelSound").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("PShovel"),iTween.Hash("x",-3.735f,"y",-1.193f,"speed",0.65f,"delay",0f,"islocal",true,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(0.01f);	
		iTween.ScaleTo(GameObject.Find("SoilShovel"),iTween.Hash("x",0.5f,"y",0.5f,"speed",6f,"easetype",iTween.EaseType.linear));	
		iTween.ScaleTo(GameObject.Find("Dig1"),iTween.Hash("x",1f,"y",1f,"speed",5f,"easetype",iTween.EaseType.linear));	
		yield return new WaitForSeconds(0.6f);	
		iTween.RotateTo(GameObject.Find("PShovel"),iTween.Hash("z",7f,"speed",35f,"easetype",iTween.EaseType.linear));	
		GameObject.Find("PShovel").transform.GetChild(0).gameObject.SetActive(true);
		yield return new WaitForSeconds(0.3f);	
		iTween.ScaleTo(GameObject.Find("SoilShovel"),iTween.Hash("x",0f,"y",0f,"speed",5f,"easetype",iTween.EaseType.linear));	
		iTween.ScaleTo(GameObject.Find("Soil1"),iTween.Hash("x",1f,"y",1f,"speed",5f,"easetype",iTween.EaseType.linear));	
		yield return new WaitForSeconds(0.5f);	
		iTween.RotateTo(GameObject.Find("PShovel"),iTween.Hash("z",0f,"speed",55f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(0.2f);	
		// After this, GameObject.Find("PShovel") returns null, since Find skips inactive objects.
		GameObject.Find("PShovel").SetActive(false);	
		// Unlocks the next tool only after the third pass is complete.
		Adding();
	}

	/// <summary>
	/// Same three-pass dig as Shovel1_work, applied to PShovel2, SoilShovel2, Dig2 and Soil2 at
	/// other positions.
	/// </summary>
	IEnumerator Shovel2_work()
	{
		yield return new WaitForSeconds(0.0f);
		GameObject.Find("PShovel2").GetComponent<tk2dButton>().enabled=false;
		Destroy(GameObject.Find("PShovel2").GetComponent<selectEffect>());
		iTween.Stop(GameObject.Find("PShovel2"));
		iTween.MoveTo(GameObject.Find("PShovel2"),iTween.Hash("x",0.732f,"y",0.116f,"speed",0.7f,"delay",0f,"islocal",true,"easetype",iTween.EaseType.linear));
		GameObject.Find("ShovelSound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.5f);	
		iTween.ScaleTo(GameObject.Find("SoilShovel2"),iTween.Hash("x",0.5f,"y",0.5f,"speed",6f,"easetype",iTween.EaseType.linear));	
		iTween.ScaleTo(GameObject.Find("Dig2"),iTween.Hash("x",0.5f,"y",0.5f,"speed",5f,"easetype",iTween.EaseType.linear));		
		yield return new WaitForSeconds(0.6f);	
		iTween.RotateTo(GameObject.Find("PShovel2"),iTween.Hash("z",7f,"speed",35f,"easetype",iTween.EaseType.linear));		
		GameObject.Find("PShovel2").transform.GetChild(0).gameObject.SetActive(true);
		yield return new WaitForSeconds(0.3f);	
		iTween.ScaleTo(GameObject.Find("SoilShovel2"),iTween.Hash("x",0f,"y",0f,"speed",5f,"easetype",iTween.EaseType.linear));	
		iTween.ScaleTo(GameObject.Find("Soil2"),iTween.Hash("x",0.5f,"y",0.5f,"speed",5f,"easetype",iTween.EaseType.linear));				
		yield return new WaitForSeconds(0.5f);	
		iTween.RotateTo(GameObject.Find("PShovel2"),iTween.Hash("z",0f,"speed",55f,"easetype",iTween.EaseType.linear));	
		GameObject.Find("PShovel2").transform.GetChild(0).gameObject.SetActive(false);
		yield return new WaitForSeconds(0.5f);	
		GameObject.Find("ShovelSound").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("PShovel2"),iTween.Hash("x",0.783f,"y",0.065f,"speed",0.65f,"delay",0f,"islocal",true,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(0.01f);	
		iTween.ScaleTo(GameObject.Find("SoilShovel2"),iTween.Hash("x",0.5f,"y",0.5f,"speed",6f,"easetype",iTween.EaseType.linear));	
		iTween.ScaleTo(GameObject.Find("Dig2"),iTween.Hash("x",0.8f,"y",0.8f,"speed",5f,"easetype",iTween.EaseType.linear));	
		yield return new WaitForSeconds(0.6f);	
		iTween.RotateTo(GameObject.Find("PShovel2"),iTween.Hash("z",7f,"speed",35f,"easetype",iTween.EaseType.linear));
		GameObject.Find("PShovel2").transform.GetChild(0).gameObject.SetActive(true);
		yield return new WaitForSeconds(0.3f);	
		iTween.ScaleTo(GameObject.Find("SoilShovel2"),iTween.Hash("x",0f,"y",0f,"speed",5f,"easetype",iTween.EaseType.linear));	
		iTween.ScaleTo(GameObject.Find("Soil2"),iTween.Hash("x",0.8f,"y",0.8f,"speed",5f,"easetype",iTween.EaseType.linear));	
		yield return new WaitForSeconds(0.5f);	
		iTween.RotateTo(GameObject.Find("PShovel2"),iTween.Hash("z",0f,"speed",55f,"easetype",iTween.EaseType.linear));	
		GameObject.Find("PShovel2").transform.GetChild(0).gameObject.SetActive(false);
		yield return new WaitForSeconds(0.5f);	
		GameObject.Find("ShovelSound").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("PShovel2"),iTween.Hash("x",0.798f,"y",-0.022f,"speed",0.65f,"delay",0f,"islocal",true,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(0.01f);	
		iTween.ScaleTo(GameObject.Find("SoilShovel2"),iTween.Hash("x",0.5f,"y",0.5f,"speed",6f,"easetype",iTween.EaseType.linear));	
		iTween.ScaleTo(GameObject.Find("Dig2"),iTween.Hash("x",1f,"y",1f,"speed",5f,"easetype",iTween.EaseType.linear));	
		yield return new WaitForSeconds(0.6f);	
		iTween.RotateTo(GameObject.Find("PShovel2"),iTween.Hash("z",7f,"speed",35f,"easetype",iTween.EaseType.linear));	
		GameObject.Find("PShovel2").transform.GetChild(0).gameObject.SetActive(true);
		yield return new WaitForSeconds(0.3f);	
		iTween.ScaleTo(GameObject.Find("SoilShovel2"),iTween.Hash("x",0f,"y",0f,"speed",5f,"easetype",iTween.EaseType.linear));	
		iTween.ScaleTo(GameObject.Find("Soil2"),iTween.Hash("x",1f,"y",1f,"speed",5f,"easetype",iTween.EaseType.linear));	
		yield return new WaitForSeconds(0.5f);	
		iTween.RotateTo(GameObject.Find("PShovel2"),iTween.Hash("z",0f,"speed",55f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(0.2f);	
		GameObject.Find("PShovel2").SetActive(false);	
		Adding();
	}

	/// <summary>
	/// Entry point for the seed bag: stores the bag in obj1 and starts the pouring sequence.
	/// </summary>
	public void SeedBagWork(GameObject obj)
	{
		obj1=obj;
		StartCoroutine(SeedBagWork_Wait());
	}
	/// <summary>
	/// Pours seeds at two spots. Each pour tilts the bag to 84.44 degrees, which at 105 degrees per
	/// second takes about 0.8 s and fits the 1 s wait, then plays the particle system on child 0
	/// and tilts back. Between pours the bag moves to local (3.1, -0.4).
	/// </summary>
	IEnumerator SeedBagWork_Wait()
	{
		yield return new WaitForSeconds(0.3f);	
		iTween.RotateTo(obj1,iTween.Hash("z",84.44f,"speed",105f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(1f);	
		obj1.transform.GetChild(0).gameObject.GetComponent<ParticleSystem>().Play();
		yield return new WaitForSeconds(0.6f);	
		iTween.RotateTo(obj1,iTween.Hash("z",0f,"speed",105f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(0.5f);	
		iTween.MoveTo(obj1,iTween.Hash("x",3.1f,"y",-0.4f,"speed",2f,"delay",0f,"islocal",true,"easetype",iTween.EaseType.linear));
		// This fixed wait has to cover the move above, whose length depends on how far the bag
		// travels at 2 units per second.
		yield return new WaitForSeconds(2.1f);	
		iTween.RotateTo(obj1,iTween.Hash("z",84.44f,"speed",105f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(1f);	
		obj1.transform.GetChild(0).gameObject.GetComponent<ParticleSystem>().Play();
		yield return new WaitForSeconds(0.6f);	
		iTween.RotateTo(obj1,iTween.Hash("z",0f,"speed",105f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(0.5f);	
		// Adding runs right after this move starts, so the next tool appears while the bag is
		// still leaving.
		iTween.MoveTo(obj1,iTween.Hash("x",5.95f,"y",0.87f,"speed",3f,"delay",0f,"islocal",true,"easetype",iTween.EaseType.linear));
		Adding();
	}

	/// <summary>
	/// Entry point for the first watering can; the object needs a particle system on its first
	/// child.
	/// </summary>
	public void WaterWork(GameObject obj)
	{
		obj1=obj;
		StartCoroutine(WaterWork_Wait());
	}
	
	/// <summary>
	/// Waters the first tree and grows it through five stages. After the pour starts, LTree1 is
	/// scaled up; then every 2 s the current stage is hidden and the next shown, each set to -3.5
	/// degrees and swung ping-pong to 3.5. Stage 4 is shown without a sway, after which the pour
	/// stops, the can is hidden and the next tool is revealed.
	/// </summary>
	IEnumerator WaterWork_Wait()
	{
		yield return new WaitForSeconds(0.3f);	
		iTween.RotateTo(obj1,iTween.Hash("z",0f,"speed",105f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(1f);	
		obj1.transform.GetChild(0).gameObject.GetComponent<ParticleSystem>().Play();
		GameObject.Find("PourSound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(1.5f);
		// The first stage is looked up by name here, while the sway and later stages come from the
		// LTree array.
		iTween.ScaleTo(GameObject.Find("LTree1"),iTween.Hash("x",1f,"y",1f,"speed",4f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(0.6f);	
		// Starting at -3.5 makes the ping-pong swing even around zero; 7 degrees at 100 degrees
		// per second is about 0.07 s per swing.
		LTree[0].transform.localRotation=Quaternion.Euler(0,0,-3.5f);
		iTween.RotateTo(LTree[0],iTween.Hash("z",3.5f,"speed",100f,"easetype",iTween.EaseType.linear,"loopType",iTween.LoopType.pingPong));
		yield return new WaitForSeconds(2f);	
		LTree[1].SetActive(true);
		LTree[0].SetActive(false);
		LTree[1].transform.localRotation=Quaternion.Euler(0,0,-3.5f);
		iTween.RotateTo(LTree[1],iTween.Hash("z",3.5f,"speed",100f,"easetype",iTween.EaseType.linear,"loopType",iTween.LoopType.pingPong));
		yield return new WaitForSeconds(2f);	
		LTree[2].SetActive(true);
		LTree[1].SetActive(false);
		LTree[2].transform.localRotation=Quaternion.Euler(0,0,-3.5f);
		iTween.RotateTo(LTree[2],iTween.Hash("z",3.5f,"speed",100f,"easetype",iTween.EaseType.linear,"loopType",iTween.LoopType.pingPong));
		yield return new WaitForSeconds(2f);	
		LTree[3].SetActive(true);
		LTree[2].SetActive(false);
		LTree[3].transform.localRotation=Quaternion.Euler(0,0,-3.5f);
		iTween.RotateTo(LTree[3],iTween.Hash("z",3.5f,"speed",100f,"easetype",iTween.EaseType.linear,"loopType",iTween.LoopType.pingPong));
		yield return new WaitForSeconds(2f);	
		LTree[4].SetActive(true);
		LTree[3].SetActive(false);

		// Stopped only after the last stage, so the pour and its sound run through the whole
		// growth sequence.
		obj1.transform.GetChild(0).gameObject.GetComponent<ParticleSystem>().Stop();
		GameObject.Find("PourSound").GetComponent<AudioSource>().Stop();
		obj1.SetActive(false);
		Adding();
	}
	
	/// <summary>
	/// Entry point for the second watering can, with the same first-child particle requirement as
	/// WaterWork.
	/// </summary>
	public void Water2Work(GameObject obj)
	{
		obj1=obj;
		StartCoroutine(Water2Work_Wait());
	}
	
	/// <summary>
	/// Same watering and growth sequence as WaterWork_Wait, using L2Tree for all five stages.
	/// Instead of calling Adding it sets next, which Update turns into the completion effects and
	/// the button to the next scene.
	/// </summary>
	IEnumerator Water2Work_Wait()
	{
		yield return new WaitForSeconds(0.3f);	
		iTween.RotateTo(obj1,iTween.Hash("z",0f,"speed",105f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(1f);	
		obj1.transform.GetChild(0).gameObject.GetComponent<ParticleSystem>().Play();
		GameObject.Find("PourSound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(1.5f);	
		iTween.ScaleTo(L2Tree[0],iTween.Hash("x",1f,"y",1f,"speed",4f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds(0.6f);	
		L2Tree[0].transform.localRotation=Quaternion.Euler(0,0,-3.5f);
		iTween.RotateTo(L2Tree[0],iTween.Hash("z",3.5f,"speed",100f,"easetype",iTween.EaseType.linear,"loopType",iTween.LoopType.pingPong));
		yield return new WaitForSeconds(2f);	
		L2Tree[1].SetActive(true);
		L2Tree[0].SetActive(false);
		L2Tree[1].transform.localRotation=Quaternion.Euler(0,0,-3.5f);
		iTween.RotateTo(L2Tree[1],iTween.Hash("z",3.5f,"speed",100f,"easetype",iTween.EaseType.linear,"loopType",iTween.LoopType.pingPong));
		yield return new WaitForSeconds(2f);	
		L2Tree[2].SetActive(true);
		L2Tree[1].SetActive(false);
		L2Tree[2].transform.localRotation=Quaternion.Euler(0,0,-3.5f);
		iTween.RotateTo(L2Tree[2],iTween.Hash("z",3.5f,"speed",100f,"easetype",iTween.EaseType.linear,"loopType",iTween.LoopType.pingPong));
		yield return new WaitForSeconds(2f);	
		L2Tree[3].SetActive(true);
		L2Tree[2].SetActive(false);
		L2Tree[3].transform.localRotation=Quaternion.Euler(0,0,-3.5f);
		iTween.RotateTo(L2Tree[3],iTween.Hash("z",3.5f,"speed",100f,"easetype",iTween.EaseType.linear,"loopType",iTween.LoopType.pingPong));
		yield return new WaitForSeconds(2f);	
		L2Tree[4].SetActive(true);
		L2Tree[3].SetActive(false);

		obj1.transform.GetChild(0).gameObject.GetComponent<ParticleSystem>().Stop();
		GameObject.Find("PourSound").GetComponent<AudioSource>().Stop();
		obj1.SetActive(false);
		next=true;
	}


	/// <summary>
	/// Loads the scene named 3Plucking, replacing this one.
	/// </summary>
	void OnNextBtn ()
	{
		Application.LoadLevel("3Plucking");
	}
}
