/*
 * Plays the closing scene: the van and camera move right together, and when the camera arrives
 * CompAnim sets next and shows an ad. Update turns that flag into celebration effects, a stopped
 * truck sound and a growing NextBtn. Buttons rate the app or load build index 1 or 0.
 */
using UnityEngine;

public class FinalObj : MonoBehaviour {
	public static bool next;
	// Use this for initialization
	void Start () {
		Camera.main.aspect = 1.5f;
		iTween.MoveTo(GameObject.Find("Van"),iTween.Hash("x",5.37f,"speed",4f,"delay",0f,"islocal",true,"easetype",iTween.EaseType.linear));
		// The oncomplete callback calls CompAnim on this object once the camera reaches local x
		// 7.9.
		iTween.MoveTo(GameObject.Find("Camera"),iTween.Hash("x",7.9f,"speed",4f,"delay",0f,"islocal",true,"easetype",iTween.EaseType.linear,"oncomplete","CompAnim","oncompletetarget",this.gameObject));
		
	}

	void CompAnim()
	{
		next=true;
		TsAdsManager.ShowChartboost();
	}
	// Update is called once per frame
	void Update () {
		Screen.orientation=ScreenOrientation.Landscape;

		if(next)
		{
			next=false;
			iTween.ScaleTo(GameObject.Find("NextBtn"),iTween.Hash("x",1.0f,"y",1f,"time",0.5f,"Delay",1.0f,"easetype",iTween.EaseType.easeOutElastic));
			GameObject.Find("FinalParticles").transform.GetChild(Random.Range(0,3)).gameObject.GetComponent<ParticleSystem>().Play();
			GameObject.Find("TaskSounds").transform.GetChild(Random.Range(0,4)).gameObject.GetComponent<AudioSource>().Play();
			GameObject.Find("ParSound").GetComponent<AudioSource>().Play();
			GameObject.Find("TruckSound").GetComponent<AudioSource>().Stop();
		}
	}

	 void OnRateUS()
	 {

		TsAdsManager.RateUs();
	 }

	void OnReplay()
	{
		Application.LoadLevel(1);
	}

	void OnHomeBtn ()
	{
		Application.LoadLevel(0);
	}
}
