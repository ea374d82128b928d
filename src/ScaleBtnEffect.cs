using UnityEngine;

public class ScaleBtnEffect : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Pulses to 1.05 and back without end on the parts and buttons that wait for the player.
		iTween.ScaleTo(gameObject,iTween.Hash("x",1.05f,"y",1.05f,
		                                      "loopType",iTween.LoopType.pingPong,
		                                      "speed",.2f,
		                                      "easeType",iTween.EaseType.linear))	;
	}
}
