using UnityEngine;

public class ArrowEffect : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// x swings between its scale and 0.98 without end; speed 0.1 keeps the pulse slow.
		iTween.ScaleTo(gameObject,iTween.Hash("x",0.98,
		                                      "loopType",iTween.LoopType.pingPong,
		                                      "speed",.1f,
		                                      "easeType",iTween.EaseType.linear))	;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
