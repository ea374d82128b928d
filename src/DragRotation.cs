/*
 * Rotates this object as the user drags around its screen position, and counts forward drag frames
 * to finish a step chosen by HeatingSeedsObj's static pipeBool and milkBool. OnMouseDown stores
 * the offset between the pointer angle and the object's angle so the object does not jump when
 * grabbed. OnMouseDrag turns the object only when the z angle increases, spins the wheel of
 * whichever step is active, and finishes that step after 90 such frames. The pipe step plays
 * powder and enables the stove button. The milk step pours and, after 6 s, MilkWait moves the
 * camera and calls HeatingSeedsObj.Adding. Down, move and up events go to any subscribers.
 */
using UnityEngine;
using System;

[RequireComponent(typeof(BoxCollider))]
public class DragRotation : MonoBehaviour {

	private Vector3 screenPoint;
	private Vector3 offset;
	private float baseAngle;
	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;
	public float rotationSpeed = 1f;                                // Rotate Speed

	/// <summary>
	/// Static, so all DragRotation instances share it. It counts drag frames that turned forward,
	/// not degrees.
	/// </summary>
	public static int count=0;
	int flag1=0;
	int flag2=0;
	Vector3 vpos;

	int flagb=0;
	public Vector3 oldEulerAngles;
	float previous;
	Vector3 screenPos;
	float angleOffset;

	
	void Start () {



	}
	//Interacting code
	void OnMouseDown()
	{

		Vector3 pos_mouse = Camera.main.WorldToScreenPoint(transform.position);
		pos_mouse = Input.mousePosition - pos_mouse;
		// Example: pointer at 90° and right axis at 30° give baseAngle 60, so later frames set the
		// rotation to the pointer angle minus 60.
		baseAngle = Mathf.Atan2(pos_mouse.y, pos_mouse.x)*Mathf.Rad2Deg;
		baseAngle -= Mathf.Atan2(transform.right.y, transform.right.x)*Mathf.Rad2Deg;
		if(ActionDownEvent!=null)
			ActionDownEvent();

	}
	void OnMouseDrag()
	{

		Vector3 pos_mouse = Camera.main.WorldToScreenPoint(transform.position);
		pos_mouse = Input.mousePosition - pos_mouse;
		float newAngle = Mathf.Atan2(pos_mouse.y, pos_mouse.x)*Mathf.Rad2Deg - baseAngle;
	
		// DeltaAngle returns the signed shortest difference, from -180 to 180. It is positive only
		// when the new angle lies counterclockwise of the current z.
		float dAngle=Mathf.DeltaAngle(transform.rotation.eulerAngles.z,newAngle);
		if(dAngle>0)
		{


			// One count per qualifying frame, so reaching 90 depends on how many frames the drag
			// lasts.
			count++;
			transform.rotation = Quaternion.Euler(new Vector3(0,0,newAngle));
			if(GameObject.Find("WallSound").GetComponent<AudioSource>().isPlaying==false)
			{
				GameObject.Find ("WallSound").GetComponent<AudioSource> ().Play ();
			}
		if(HeatingSeedsObj.pipeBool==true)
			{
				// z 1080 is three full turns. The tween is stopped when the drag reverses or the
				// mouse is released.
				iTween.RotateTo(GameObject.Find("Pipe_wheel"),iTween.Hash("z",1080,"speed",250,"easetype",iTween.EaseType.linear)); 
			}
			if(HeatingSeedsObj.milkBool==true)
			{
				iTween.RotateTo(GameObject.Find("Milk_Wall"),iTween.Hash("z",1080,"speed",250,"easetype",iTween.EaseType.linear)); 
			}
		}
		else
		{
			// Stop is called only when the object exists and still has an iTween component.
			if(GameObject.Find("Pipe_wheel") &&(GameObject.Find("Pipe_wheel").GetComponent<iTween>()) )
				iTween.Stop(GameObject.Find("Pipe_wheel"));
			if(GameObject.Find("Milk_Wall") &&(GameObject.Find("Milk_Wall").GetComponent<iTween>()) )
				iTween.Stop(GameObject.Find("Milk_Wall"));
		}
		// The pipe branch is tested first, so if both flags are true the pipe step finishes. count
		// returns to 0 in either branch.
		if(count==90&&HeatingSeedsObj.pipeBool)
		{
			GameObject.Find ("WallSound").GetComponent<AudioSource> ().Stop ();
			iTween.ScaleTo (GameObject.Find ("WallWork"), iTween.Hash ("x", 0, "y", 0, "time", 0.4f, "delay", 0, "easetype", iTween.EaseType.easeInBounce));
			iTween.MoveTo (GameObject.Find ("Camera"), iTween.Hash ("x", 0.6f, "speed", 6, "delay", 3, "islocal", true,
			                                                        "easetype", iTween.EaseType.linear));

			GameObject.Find ("Powderpar").GetComponent<ParticleSystem> ().Play ();

			// Clearing the flag stops further wheel spins and keeps this branch from running
			// again.
			HeatingSeedsObj.pipeBool=false;

			GameObject.Find("H_indicators").transform.GetChild(0).gameObject.SetActive(true);
			GameObject.Find("H_StoveBtn").GetComponent<tk2dButton>().enabled=true;

			count=0;


		}
		else if(count==90&&HeatingSeedsObj.milkBool)
		{
			GameObject.Find ("WallSound").GetComponent<AudioSource> ().Stop ();
			iTween.ScaleTo (GameObject.Find ("WallWork"), iTween.Hash ("x", 0, "y", 0, "time", 0.4f, "delay", 0, "easetype", iTween.EaseType.easeInBounce));
			GameObject.Find ("PourSound").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("Milkpar").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("SpalshPar").transform.GetChild(0).gameObject.SetActive(true);
			HeatingSeedsObj.milkBool=false;

			count=0;
			iTween.MoveTo (GameObject.Find ("PMilkPipe"), iTween.Hash ("y", 11, "speed", 4, "delay", 5.5f, "islocal", true,
			                                                     "easetype", iTween.EaseType.linear));

			// MilkWait runs after the PMilkPipe tween's 5.5 s delay has passed.
			Invoke("MilkWait",6f);

		}
		if(ActionMoveEvent!=null)
			ActionMoveEvent();

	}

	void MilkWait()
	{
		iTween.MoveTo (GameObject.Find ("Camera"), iTween.Hash ("x", -4.75f, "speed", 7, "delay", 0, "islocal", true,
		                                                        "easetype", iTween.EaseType.linear));
		GameObject.Find ("PourSound").GetComponent<AudioSource> ().Stop ();
		GameObject.Find ("Heating_Seeds").GetComponent<HeatingSeedsObj> ().Adding();
	}
	
	void OnMouseUp()
	{
		Cursor.visible = true;
		 GameObject.Find ("WallSound").GetComponent<AudioSource> ().Stop ();
		 if(GameObject.Find("Pipe_wheel") &&(GameObject.Find("Pipe_wheel").GetComponent<iTween>()) )
				 iTween.Stop(GameObject.Find("Pipe_wheel"));
		if(GameObject.Find("Milk_Wall") &&(GameObject.Find("Milk_Wall").GetComponent<iTween>()) )
			iTween.Stop(GameObject.Find("Milk_Wall"));


		if(ActionUpEvent!=null)
			ActionUpEvent();
	}
	

}         
