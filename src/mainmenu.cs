/*
 * Drives the main menu. Start fixes landscape orientation and a 1.5 aspect, starts the background
 * music unless it is already playing, and animates the logo and buttons into place. The privacy
 * button opens a panel and disables the menu buttons. ok closes it and re-enables them, and
 * GameManager.privacyctr is true only while the panel is closed. Play just shows the loading
 * screen object, and Rate Us hands off to the ad manager.
 */
using UnityEngine;


public class mainmenu : MonoBehaviour {
public GameObject loadingSc;
public GameObject panel;
	
	
// Use this for initialization
	void Start () {
	
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		GameManager.Instance.privacyctr=true;
		
		Camera.main.aspect = 1.5f;
		// Checking isPlaying keeps music that is already playing from restarting when the menu
		// loads again.
		if (!GameObject.Find ("BgSound").GetComponent<AudioSource> ().isPlaying) {
			GameObject.Find ("BgSound").GetComponent<AudioSource> ().Play ();
		}
		Screen.fullScreen = false;
		
		StartMenuObjects ();
	
	
	
	
	
	}
	public void privacy()
	{
	
	panel.SetActive(true);
	GameManager.Instance.privacyctr=false;
		
		// Disabling the buttons and hiding the privacy sprite keeps input from reaching the menu
		// behind the panel.
		GameObject.Find("Play").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("RateUs").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("privacy").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("privacy").GetComponent<SpriteRenderer>().enabled=false;
	
	}
	
public void ok()
	{
	
		panel.SetActive(false);
		GameManager.Instance.privacyctr=true;
	
		// This restores exactly what privacy disabled, so the two lists must change together when
		// buttons are added.
		GameObject.Find("Play").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("RateUs").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("privacy").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("privacy").GetComponent<SpriteRenderer>().enabled=true;
	
	}		
	
	public void StartMenuObjects()
	{
	
	
		// The logo swings back and forth about z forever while it also moves in after a one-second
		// delay.
		iTween.RotateTo(GameObject.Find("Logo"),iTween.Hash("z",3f,
		                                                    "speed",10f,
		                                                    "easetype",iTween.EaseType.linear,
		                                                    "loopType",iTween.LoopType.pingPong));
		
		iTween.MoveTo(GameObject.Find("Logo"), iTween.Hash("x", -0.01f, 
		                                                   "y", 1.4f,
		                                                   "time",2f,
		                                                   "delay",1f,
		                                                   "islocal",true,
		                                                   "easetype", iTween.EaseType.spring));
		
		// Play and RateUs start sliding in at 2.2 seconds, after the logo's one-second delay and
		// part of its two-second move.
		iTween.MoveTo(GameObject.Find("Play"),iTween.Hash("x",0.26f,
		                                                  "y",-1.1f,
		                                                  "speed",2.5f,
		                                                  "delay",2.2f,
		                                                  "islocal",true,
		                                                  "easetype", iTween.EaseType.spring));
		
		iTween.MoveTo(GameObject.Find("RateUs"),iTween.Hash("x",-4f,
		                                                    "y",-2.31f,
		                                                    "speed",2.5f,
		                                                    "delay",2.2f,
		                                                    "islocal",true,
		                                                    "easetype", iTween.EaseType.spring));
		
		// The scale and rotation loops on the buttons run alongside their moves, giving a constant
		// pulse and wobble.
		iTween.ScaleTo(GameObject.Find("Play"),iTween.Hash("x",1.05f,
		                                                   "y",1.05f,
		                                                   "time",0.5f,
		                                                   "easetype",iTween.EaseType.easeOutElastic,
		                                                   "loopType",iTween.LoopType.pingPong));
		
		iTween.RotateTo(GameObject.Find("RateUs"),iTween.Hash("z",10f,
		                                                      "speed",15f,
		                                                      "easetype",iTween.EaseType.linear,
		                                                      "loopType",iTween.LoopType.pingPong));
		
		
		GameObject.Find("FSound").gameObject.GetComponent<AudioSource>().Play();

}
	// Update is called once per frame
	void Update () {
	
	// Reapplied every frame so the menu stays in landscape.
	Screen.orientation = ScreenOrientation.LandscapeLeft;
	
	}
	public void OnPlay()
	{

			// Only activates loadingSc; this method loads no scene itself.
			loadingSc.SetActive(true);
		
	}

	public void OnRateUs()
	{
		{
			

			// RateUs opens the store page only when the exit dialog is not active.
			TsAdsManager.RateUs();
	
		}
	}


}
