/*
 * Scrolls a background by shifting its material's main texture offset horizontally each frame. On
 * start it also plays two particle effects at sorting order 50. The starting offset is restored on
 * disable because sharedMaterial changes reach every user of the material.
 */
using UnityEngine;

public class bgScrollling : MonoBehaviour
{
    public float speed;
    private Vector2 savedOffset;
    // Use this for initialization
    void Start()
    {
        savedOffset = GetComponent<Renderer>().sharedMaterial.GetTextureOffset("_MainTex");

		GameObject.Find("collision").GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingOrder = 50;
        GameObject.Find("collision").GetComponent<ParticleSystem>().Play();

        GameObject.Find("partical1").GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingOrder = 50;
		GameObject.Find("partical1").GetComponent<ParticleSystem>().Play();

    }

    // Update is called once per frame
    void Update()
    {
        // Mathf.Repeat wraps into [0, 1): with speed 0.2 at 7 seconds, 1.4 becomes 0.4.
        float x = Mathf.Repeat(Time.time * speed, 1);
        Debug.Log("X1 :" + x);
        Vector2 offset = new Vector2(x, 0);
        GetComponent<Renderer>().sharedMaterial.SetTextureOffset("_MainTex", offset);
    }

    void OnDisable()
    {
        GetComponent<Renderer>().sharedMaterial.SetTextureOffset("_MainTex", savedOffset);
    }
}
