using UnityEngine;

/// <summary>
/// The frozen overlay, enabled once it is opaque: rubbing it clears it while the finger touches no
/// plate, and then the frozen tray moves on.
/// </summary>
public class Alpha_Freeze : MonoBehaviour {
	public static bool ColOk = true;
	Vector2 CPos;
	float Val = 1;
	void OnMouseDrag(){
		Vector2 B = Camera.main.ScreenToWorldPoint(new Vector2(Input.mousePosition.x,Input.mousePosition.y));
		// Fades only on frames where the pointer has moved, as ChocSplash does.
		if(CPos!=B && ColOk){
			CPos=B;
			Val -= 0.25f*Time.deltaTime;
			gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, Val);
			if(Val<=0){
				gameObject.SetActive(false);
				Factory2Obj factory = GameObject.Find("Controller").GetComponent<Factory2Obj>();
				factory.StartCoroutine(factory.AfterFreeze());
				factory.Adding();
			}
		}
	}
}
