/*
 * Each frame a collider stays inside, it sets Alpha_Freeze.ColOk: false for plate-tagged
 * colliders, otherwise true.
 */
using UnityEngine;
public class fingerDetect : MonoBehaviour {
	void Start () {	
	}
	void Update () {
	}
	void OnTriggerStay(Collider col){
		if(col.tag=="plate"){
		Alpha_Freeze.ColOk=false;
		}
		else{
		Alpha_Freeze.ColOk=true;
		}
	}
}
