/*
 * Lets the player rub a sprite away by dragging over it. Each drag frame where the pointer moved
 * lowers its alpha, and once it is fully transparent it hides itself, plays completion effects and
 * enables the stove button.
 */
using UnityEngine;
public class ChocSplash : MonoBehaviour {
	Vector2 Pos;
	Vector2 CPos;
	float Val;
	void Start(){
		Val = 1;
	}
	void Update(){
	}
	void OnMouseDown(){
		Pos=Camera.main.ScreenToWorldPoint(new Vector2(Input.mousePosition.x,Input.mousePosition.y));
		GameObject.Find("RubSound").GetComponent<AudioSource>().Play();
	}
	void OnMouseDrag(){
		Vector2 B = Camera.main.ScreenToWorldPoint(new Vector2(Input.mousePosition.x,Input.mousePosition.y));
		// CPos holds the last pointer position, so the fade only advances on frames where the
		// pointer actually moved.
		if(CPos!=B){
		CPos=B;
			// At 60 fps each moving frame subtracts about 0.0042, so roughly four seconds of
			// moving drag take Val from 1 to 0.
			Val -= 0.25f*Time.deltaTime;
				// This reads the alpha set on the previous moving frame, so completion fires one
				// moving frame after Val reaches zero.
				if(gameObject.GetComponent<SpriteRenderer>().color.a>0){
					gameObject.GetComponent<SpriteRenderer>().color= new Color(1f, 1f, 1f, Val);
				}
				else if(gameObject.GetComponent<SpriteRenderer>().color.a<=0){
						GameObject.Find("RubSound").GetComponent<AudioSource>().Stop();
						// Integer Random.Range excludes its upper bound, so this picks child 0–2
						// and the task sound below picks 0–3.
						GameObject.Find ("FinalParticles").transform.GetChild(Random.Range(0,3)).gameObject.GetComponent<ParticleSystem>().Play();
						GameObject.Find ("ParSound").GetComponent<AudioSource>().Play();
						GameObject.Find ("TaskSounds").transform.GetChild(Random.Range(0,4)).gameObject.GetComponent<AudioSource>().Play();
						gameObject.SetActive(false);
						Destroy(GameObject.Find("ChocoPar"));
						iTween.MoveTo(GameObject.Find("PMixer"),iTween.Hash("y",6.43f,"speed",5f,"delay",0f,"islocal",true,"easetype",iTween.EaseType.linear));
					    GameObject.Find ("H_indicators").transform.GetChild(0).gameObject.SetActive(true);
						GameObject.Find("H_StoveBtn").GetComponent<tk2dButton>().enabled=true;
					}
		}
	}
	/// <summary>
	/// Releasing the pointer silences the rub sound started on press.
	/// </summary>
	void OnMouseUp(){
		GameObject.Find("RubSound").GetComponent<AudioSource>().Stop(); 
	}
}
