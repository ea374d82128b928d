/*
 * Loading screen: it widens the fill sprite's clip rect from 0 to 1, then loads scene index 1.
 */
using UnityEngine;
using tk2dRuntime.TileMap;


public class loadingSceen : MonoBehaviour
{

    public GameObject fill;
    public GameObject menObj, exitBox;
    bool isOk = false;

    float f = 0;
    void Start()
    {
        menObj.SetActive(false);
        exitBox.SetActive(false);
        iTween.RotateTo(GameObject.Find("LogoL"), iTween.Hash("z", -1f, "speed", 2, "easetype", iTween.EaseType.linear, "loopType", iTween.LoopType.pingPong));
        f = 0;
        isOk = true;
    }

    void Update()
    {
        if (isOk)
        {
            if (f < 1)
            {
                // At 0.4 per second the bar fills in about 2.5 s.
                f += 0.4f * Time.deltaTime;
                fill.GetComponent<tk2dClippedSprite>().ClipRect = new Rect(0, 0, f, 1);
            }
            else
            {
                // isOk is cleared first, so the scene is requested only once.
                isOk = false;
                Application.LoadLevel(1);
            }
        }
    }

}
