/*
 * Plays the intro logo as a chain: StartLogo scales "Kids", and each iTween oncomplete names the
 * next method, ScaleFun then ScaleStudio then AnimHat. When the hat clip finishes, MainMenu slides
 * to the origin and StartMenu calls StartMenuObjects. The methods are linked only by these name
 * strings, so renaming one breaks the chain.
 */
using UnityEngine;

public class Logo : MonoBehaviour {
    // Use this for initialization
    void Start()
    {
        
    }

    public void StartLogo()
    {
        iTween.ScaleTo(GameObject.Find("Kids"), iTween.Hash("x", 1,"y",1, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "ScaleFun", "oncompletetarget", gameObject));

    }

    void ScaleFun()
    {
        iTween.ScaleTo(GameObject.Find("Fun"), iTween.Hash("x", 1, "y", 1, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "ScaleStudio", "oncompletetarget", gameObject));
    }

    void ScaleStudio()
    {
        iTween.ScaleTo(GameObject.Find("Studio"), iTween.Hash("x", 1, "y", 1, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "AnimHat", "oncompletetarget", gameObject));
    }
    
    void AnimHat()
    {
        GameObject.Find("HatAnim").GetComponent<tk2dSpriteAnimator>().Play();
        // Plain assignment replaces any handler set before, rather than adding to it.
        GameObject.Find("HatAnim").GetComponent<tk2dSpriteAnimator>().AnimationCompleted = LoadNextObject;
    }

    void LoadNextObject(tk2dSpriteAnimator animator, tk2dSpriteAnimationClip clip)
    {
        iTween.MoveTo(GameObject.Find("MainMenu"), iTween.Hash("position", new Vector3(0, 0, 0), "easeType", iTween.EaseType.linear, "time", 1.0f, "oncomplete", "StartMenu", "oncompletetarget", gameObject));


    }

    void StartMenu()
    {
        GameObject.Find("Camera").GetComponent<mainmenu>().StartMenuObjects();
    }


}
