using UnityEngine;

public class selectEffect : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Pulses to 1.1 and back without end, so the player sees what to tap or drag.
		iTween.ScaleTo(gameObject,iTween.Hash("x",1.1f,"y",1.1f,
		                                      "loopType",iTween.LoopType.pingPong,
		                                      "speed",.3f,
		                                      "easeType",iTween.EaseType.linear))	;
	}
}
