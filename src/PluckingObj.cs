/*
 * Runs a picking round. On start it plays a celebration effect and grows each item in Cocos to
 * full size. After 2.4 seconds it makes the items clickable and slides a text hint in, then back
 * out three seconds later. The ClickCoco1 and ClickCoco2 coroutines take a 1-based child index and
 * drop that item by gravity, adding to a shared Count that raises the static next flag at 8.
 * Update acts on next once, playing a praise sound and bringing in the next button, whose handler
 * loads the truck scene. Adding reveals Drag entries in order and attaches drag behaviour to each.
 */
using UnityEngine;
using System.Collections;

public class PluckingObj : MonoBehaviour
{
    public GameObject[] Cocos;
    public GameObject[] Drag;
    private int Count;
    /// <summary>
    /// Static, so it is shared by every instance and outlives scene loads; Update clears it before
    /// acting so the reward plays once.
    /// </summary>
    public static bool next;
    /// <summary>
    /// Index of the last revealed Drag entry; starting at -1 makes the first Adding call reveal
    /// Drag[0].
    /// </summary>
    int c = -1;
    GameObject obj1;

    void Start()
    {
        Count = 0;

        // The int overload of Random.Range excludes its upper bound, so this picks child 0, 1 or
        // 2.
        GameObject.Find("FinalParticles").transform.GetChild(Random.Range(0, 3)).gameObject.GetComponent<ParticleSystem>().Play();
        GameObject.Find("ParSound").GetComponent<AudioSource>().Play();
        foreach (GameObject obj in Cocos)
        {
            iTween.ScaleTo(obj, iTween.Hash("x", 1f, "y", 1f, "speed", .5f, "easetype", iTween.EaseType.linear));
        }

        StartCoroutine(EnableCocos());

    }

    IEnumerator EnableCocos()
    {
        yield return new WaitForSeconds(2.4f);
        iTween.MoveTo(GameObject.Find("CocoText"), iTween.Hash("y", -2.8748f, "time", 1f, "delay", 0f, "islocal", true, "easetype", iTween.EaseType.spring));

        foreach (GameObject obj in Cocos)
        {
            obj.GetComponent<tk2dButton>().enabled = true;
        }

        yield return new WaitForSeconds(3f);
        iTween.MoveTo(GameObject.Find("CocoText"), iTween.Hash("y", -3.94f, "time", 1f, "delay", 0f, "islocal", true, "easetype", iTween.EaseType.spring));
    }
    void Update()
    {
        Screen.orientation = ScreenOrientation.LandscapeLeft;
        Camera.main.aspect = 1.5f;
        if (next == true)
        {
            next = false;
            // Random.Range(0, 4) picks one of children 0 to 3.
            GameObject.Find("TaskSounds").transform.GetChild(Random.Range(0, 4)).gameObject.GetComponent<AudioSource>().Play();
            iTween.MoveTo(GameObject.Find("NextBtn"), iTween.Hash("x", 3.44, "y", -2.23f, "speed", 6f, "Delay", 2f, "islocal", true, "easetype", iTween.EaseType.spring));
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
        // The first reveal (c == 0) skips the praise sound; later ones play it.
        if (c != 0)
            GameObject.Find("TaskSounds").transform.GetChild(Random.Range(0, 4)).gameObject.GetComponent<AudioSource>().Play();
        Drag[c].AddComponent<FarmingDrag>();
        Drag[c].AddComponent<ScaleBtnEffect>();
    }

    IEnumerator ClickCoco1(int i)
        {  
            yield return new WaitForSeconds(0f);
            GameObject.Find("PluckSound").GetComponent<AudioSource>().Play();
            Count++;
            // i is 1-based, so i = 1 targets child 0; disabling the button stops the same item
            // from being counted twice.
            GameObject.Find("Cocos").transform.GetChild(i - 1).gameObject.GetComponent<tk2dButton>().enabled=false;
            GameObject.Find("Cocos").transform.GetChild (i - 1).gameObject.GetComponent<Rigidbody> ().useGravity = true;
            // Both coroutines add to the same Count, so eight clicks across the two groups
            // together finish the round.
            if (Count == 8)
            {
                next = true;
            }
        
        }
	IEnumerator ClickCoco2(int i)
        {  
            yield return new WaitForSeconds(0f);
            GameObject.Find("PluckSound").GetComponent<AudioSource>().Play();
            Count++;
            GameObject.Find("Cocos2").transform.GetChild(i - 1).gameObject.GetComponent<tk2dButton>().enabled=false;
            GameObject.Find("Cocos2").transform.GetChild (i - 1).gameObject.GetComponent<Rigidbody> ().useGravity = true;
            if (Count == 8)
            {
                next = true;
            }
        
        }
    private void OnNextBtn()
    {

        Application.LoadLevel("4TruckLoad");
    }

}
