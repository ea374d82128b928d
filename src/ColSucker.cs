/*
 * Any collider tagged Bunties that enters this trigger is reparented here and tweened to the local
 * origin, then lifted. Each arrival bumps the static Factory2Obj.SuckerCount, and the 75th arrival
 * ends the dragging stage and starts the colour sequence.
 */
using UnityEngine;
public class ColSucker: MonoBehaviour {
	void Start () {	
	}
	void Update () {
	}
	void OnTriggerEnter(Collider col){
		if(col.tag=="Bunties"){
		col.transform.parent=gameObject.transform;
		// When it reaches the origin, the tween calls BuntyComp on this object and passes it the
		// moved object.
		iTween.MoveTo(col.gameObject,iTween.Hash("x",0,"y",0,"speed",1.5f,"delay",0f,"islocal",true,"easetype",iTween.EaseType.linear,"oncompleteparams",col.gameObject,"oncomplete","BuntyComp","oncompletetarget",gameObject));
		}
	}
	void BuntyComp(GameObject obj){
		iTween.MoveTo(obj,iTween.Hash("y",0.79f,"speed",1.5f,"delay",0f,"islocal",true,"easetype",iTween.EaseType.linear,"oncomplete","","oncompletetarget",gameObject));
		Factory2Obj.SuckerCount++;
		// Exact equality makes this stage change run once, since later arrivals push the count
		// past 75.
		if(Factory2Obj.SuckerCount==75){
			Destroy (GameObject.Find("ColorMachine").GetComponent<Factory2Drag>());
			Destroy (GameObject.Find("ColorMachine").GetComponent<selectEffect>());
			iTween.Stop(GameObject.Find("ColorMachine"));
			iTween.ScaleTo(GameObject.Find("MPipes"),iTween.Hash("y",0.9f,"time",0.4f,"easetype",iTween.EaseType.linear,"loopType",iTween.LoopType.pingPong));
			// The coroutine runs on the Controller's Factory2Obj, so it is tied to that
			// component's lifetime.
			GameObject.Find("Controller").GetComponent<Factory2Obj>().StartCoroutine(GameObject.Find("Controller").GetComponent<Factory2Obj>().ColorsMove());
			GameObject.Find("BlowerSound").GetComponent<AudioSource>().Stop();
			GameObject.Find("ColorSound").GetComponent<AudioSource>().Play();
		}
	}
}
