/*
 * Shows an exit dialog when Escape is pressed, but only while GameManager.Instance.privacyctr is
 * true. The dialog slides to the origin, sets b_ExitDialogEnable and disables the Play, RateUs and
 * privacy buttons. BtnNo reverses this by sliding to x 10, and BtnYes quits.
 */
using UnityEngine;
public class ExitDialog : MonoBehaviour
{

	void Update()
	{
		if(GameManager.Instance.privacyctr==true)
		{
        // GetKey is true on every frame the key is held, so the tween and the button changes
        // repeat while it is down.
        if (Input.GetKey(KeyCode.Escape))
        {
            iTween.MoveTo(gameObject, iTween.Hash(
                "position", new Vector3(0, 0, 0),
                "easeType", iTween.EaseType.easeOutQuad, "time", 0.3f,
                "oncomplete", string.Empty,
                "oncompletetarget", gameObject));
            GameManager.Instance.b_ExitDialogEnable = true;
            GameObject.Find("Play").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("RateUs").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("privacy").GetComponent<tk2dButton>().enabled = false;
        }
	}
    }

    void BtnYes()
    {
        Application.Quit();
    }

    void BtnNo()
    {
        GameManager.Instance.b_ExitDialogEnable = false;
        // x 10 is the position the dialog slides back to when hidden.
        iTween.MoveTo(gameObject, iTween.Hash(
            "position", new Vector3(10, 0, 0),
            "easeType", iTween.EaseType.easeOutQuad, "time", 0.3f,
            "oncomplete", string.Empty,
            "oncompletetarget", gameObject));
				  
        GameObject.Find("Play").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("RateUs").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("privacy").GetComponent<tk2dButton>().enabled = true;
    }



}
