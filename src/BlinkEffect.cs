/*
 * Makes a sprite blink forever: a coroutine hides it, waits, shows it, waits again, then starts a
 * fresh copy of itself.
 */
using UnityEngine;
using System.Collections;

public class BlinkEffect : MonoBehaviour {

    float time;

	// Use this for initialization
	void Start () {

        StartCoroutine(blinkEffect());
	}

    IEnumerator blinkEffect()
    {
        gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);

    // Each wait is drawn anew between 0 and 1 second, so the rhythm is irregular.
    time = Random.Range(0f,1f);

  yield return new WaitForSeconds(time);

  gameObject.GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,1);

   time = Random.Range(0f,1f);

  yield return new WaitForSeconds(time);

  

   StartCoroutine(blinkEffect());
  
    }

	
	// Update is called once per frame
	void Update () {
	
	}
}
