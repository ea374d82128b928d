using UnityEngine;

public class H_bladeRotate : MonoBehaviour {

	private float FillBar;
	bool ok;
	// Use this for initialization
	void Start () {
		FillBar=0f;
		ok=true;
	}
	
	// Update is called once per frame
	void Update () {
		// Spins at 250 degrees per second clockwise, independent of frame rate.
		transform.Rotate(0,0,-Time.deltaTime*25*10);

		// The fill grows 0.002 per frame, so how fast it fills depends on frame rate; it stops
		// once width reaches 1.98.
		if(GameObject.Find("H_fill").GetComponent<SpriteRenderer>().size.x<1.98f)
		{
			GameObject.Find("H_fill").GetComponent<SpriteRenderer>().size=new Vector2(GameObject.Find("H_fill").GetComponent<SpriteRenderer>().size.x+0.002f,0.16f);	
		}
	
	}
}
