/*
 * Runs a packet choice screen. Picking packet i locks every choice, enlarges the chosen packet and
 * moves it forward, and stores i in GameManager. A second later it raises the static next flag and
 * requests an ad. Update reacts to next once by playing a praise sound and effects and sliding in
 * the next button, which loads the factory scene. Adding reveals Drag entries in order and
 * attaches drag behaviour.
 */
using UnityEngine;
using System.Collections;

public class SelectionsObj : MonoBehaviour
{
    public GameObject[] Drag;
    public static bool next;
    int c = -1;


    // Use this for initialization
    void Start()
    {
        Camera.main.aspect = 1.5f;
        // The selection defaults to packet 1 until the player chooses.
        GameManager.Instance.Select_Packet = 1;
    }

    // Update is called once per frame
    void Update()
    {

        Screen.orientation = ScreenOrientation.LandscapeLeft;
        Camera.main.aspect = 1.5f;
        if (next == true)
        {
            next = false;
            GameObject.Find("TaskSounds").transform.GetChild(Random.Range(0, 4)).gameObject.GetComponent<AudioSource>().Play();
            iTween.MoveTo(GameObject.Find("NextBtn"), iTween.Hash("x", 3.62f, "y", -2.35f, "speed", 6f, "Delay", 2f, "islocal", true, "easetype", iTween.EaseType.spring));
            GameObject.Find("FinalParticles").transform.GetChild(Random.Range(0, 3)).gameObject.GetComponent<ParticleSystem>().Play();
            GameObject.Find("ParSound").GetComponent<AudioSource>().Play();
        }


    }

    public void Adding()
    {
        GameObject.Find("FinalParticles").transform.GetChild(Random.Range(0, 3)).gameObject.GetComponent<ParticleSystem>().Play();
        GameObject.Find("ParSound").GetComponent<AudioSource>().Play();
        c++;
        Drag[c].SetActive(true);
        if (c != 0)
            GameObject.Find("TaskSounds").transform.GetChild(Random.Range(0, 4)).gameObject.GetComponent<AudioSource>().Play();
        Drag[c].AddComponent<FactoryDrag>();
        Drag[c].AddComponent<ScaleBtnEffect>();
    }

    IEnumerator BuntySelect(int i)
    {
        GameObject.Find("YahoSound").GetComponent<AudioSource>().Play();
        foreach (GameObject obj in Drag)
        {
            // Turning off collider, button and effect on every choice blocks a second selection
            // while the chosen packet animates.
            obj.GetComponent<BoxCollider>().enabled = false;
            obj.GetComponent<tk2dButton>().enabled = false;
            obj.GetComponent<selectEffect>().enabled = false;
            iTween.Stop(obj);
        }
        // i is 1-based, so i = 2 targets child 1; sorting order 40 raises it in drawing order.
        GameObject.Find("Packets").transform.GetChild(i - 1).gameObject.GetComponent<SpriteRenderer>().sortingOrder = 40;
        iTween.ScaleTo(GameObject.Find("Packets").transform.GetChild(i - 1).gameObject, iTween.Hash("x", 2f, "y", 2f, "speed", 4f, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("Packets").transform.GetChild(i - 1).gameObject, iTween.Hash("x", -1.23f, "y", -0.16f, "speed", 3f, "delay", 0f, "islocal", true, "easetype", iTween.EaseType.spring));
        GameManager.Instance.Select_Packet = i;
        // next and the ad wait one second after the choice.
        yield return new WaitForSeconds(1f);
        next = true;
        TsAdsManager.ShowUnityAd();
    }


    private void OnNextBtn()
    {

        Application.LoadLevel("6Factory");
    }

}
