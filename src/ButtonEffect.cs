using UnityEngine;

public class ButtonEffect : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Rocks to 7 degrees about z and back without end for a wobble.
		iTween.RotateTo(gameObject,iTween.Hash("z",7f,
		                                       "loopType",iTween.LoopType.pingPong,
		                                       "speed",30f,
		                                       "easeType",iTween.EaseType.linear))	;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
