using UnityEngine;

public class TyreRotate : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	// Turns clockwise around z by 25 degrees per second whatever the frame rate.
	transform.Rotate(0,0,-Time.deltaTime*25);
	}
}
