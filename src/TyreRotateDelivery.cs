using UnityEngine;

public class TyreRotateDelivery : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Turns only while the parent has an iTween component, so the tyres stop once the truck's
        // tween ends.
        if (gameObject.transform.parent.gameObject.GetComponent<iTween>())
        {
            // Ten times the TyreRotate speed: 250 degrees per second.
            transform.Rotate(0, 0, -Time.deltaTime * 25 * 10);
        }
	}
}
