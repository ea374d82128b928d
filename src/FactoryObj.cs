/*
 * Runs the factory scene: it hands out the Drag pieces one at a time and loops a background light
 * animation. Adding moves c forward from -1, turns on the next piece and attaches FactoryDrag and
 * ScaleBtnEffect to it. FactoryDrag calls Adding again after each snap until the last piece, where
 * it sets the static next flag instead. Update picks up that flag once to play the ending sounds
 * and particles and to slide NextBtn in.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FactoryObj : MonoBehaviour
{
    public GameObject[] Drag;
    public GameObject Bg_Lights;
    /// <summary>
    /// Static so FactoryDrag can set it without a reference; Update clears it so the ending plays
    /// once.
    /// </summary>
    public static bool next;
    float tim;
    int count;
    GameObject obj1;
    /// <summary>
    /// Starts at -1 so the first Adding activates Drag[0].
    /// </summary>
    public int c = -1;
    void Start()
    {
        Camera.main.aspect = 1.5F;
        tim = UnityEngine.Random.Range(0.1f, 0.5f);
        StartCoroutine(Lightening());
        Adding();
    }
    IEnumerator Electri()
    {
        yield return new WaitForSeconds(UnityEngine.Random.Range(2f, 4f));
        GameObject.Find("Electricity").transform.GetChild(0).gameObject.SetActive(true);
        GameObject.Find("LightSound").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(2);
        GameObject.Find("Electricity").transform.GetChild(0).gameObject.SetActive(false);
       
                StartCoroutine(Electri());
        
    }
    IEnumerator Lightening()
    {
        // The light steps right by 1.0655 each cycle; after 45 steps it goes back to the origin
        // with a new random on-time.
        count++;
        if (count > 45)
        {
            Bg_Lights.transform.localPosition = new Vector2(0,0f);
            count = 1;
            tim = UnityEngine.Random.Range(0.1f, 0.5f);
        }
     
        Bg_Lights.SetActive(true);
        yield return new WaitForSeconds(tim);
        Bg_Lights.SetActive(false);
        Bg_Lights.transform.localPosition = new Vector2(Bg_Lights.transform.localPosition.x + 1.0655f,0f);
        // Starting itself again keeps the flicker running for the life of the scene.
        StartCoroutine(Lightening());
    }

    void Update()
    {
        Screen.orientation = ScreenOrientation.LandscapeLeft;
        if (next)
        {
            next = false;
            GameObject.Find("FireSound").GetComponent<AudioSource>().Stop();
            GameObject.Find("TaskSounds").transform.GetChild(UnityEngine.Random.Range(0, 4)).gameObject.GetComponent<AudioSource>().Play();
            // The 2 second delay brings the button in after the task sound has started.
            iTween.MoveTo(GameObject.Find("NextBtn"), iTween.Hash("x", 2.3698, "y", 0.1123f, "speed", 6f, "Delay", 2f, "islocal", true,
                                          "easetype", iTween.EaseType.spring));
            GameObject.Find("FinalParticles").transform.GetChild(UnityEngine.Random.Range(0, 3)).gameObject.GetComponent<ParticleSystem>().Play();
            GameObject.Find("ParSound").GetComponent<AudioSource>().Play();
        }
    }
    public void Adding()
    {
        GameObject.Find("FinalParticles").transform.GetChild(UnityEngine.Random.Range(0, 3)).gameObject.GetComponent<ParticleSystem>().Play();
        GameObject.Find("ParSound").GetComponent<AudioSource>().Play();
        c++;
        // c must stay below Drag.Length; FactoryDrag sets next rather than calling Adding once the
        // last index is reached.
        Drag[c].SetActive(true);
        // The first piece, shown at scene start, gets no task sound.
        if (c != 0)
        {
            GameObject.Find("TaskSounds").transform.GetChild(UnityEngine.Random.Range(0, 4)).gameObject.GetComponent<AudioSource>().Play();
        }  
        Drag[c].AddComponent<FactoryDrag>();
        Drag[c].AddComponent<ScaleBtnEffect>();        
    }
    void OnNextBtn()
    {
        // Loads the scene at build index 2.
        Application.LoadLevel(2);
    }
}
