/*
 * Lets the player drag a sprite piece onto its target, the object named "P" plus the piece's name.
 * Pressing lifts the piece's sorting order, shows the target half-transparent, plays a touch sound
 * and pauses the piece's iTween. Dragging moves the piece with the pointer, and within 0.4 units
 * of the target it snaps through OnEnableFalse, which hides the piece and asks the scene's
 * FactoryObj for the next one. Releasing puts back the stored local position and sorting order,
 * hides the target again and resumes the tweens. Pieces named Oil, CocoJar and Crusher also
 * restack their child sprites, and an event fires after each phase.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class FactoryDrag : MonoBehaviour
{
    public event Action ActionDownEvent;
    public event Action ActionMoveEvent;
    public event Action ActionUpEvent;

    /// <summary>
    /// Only its z is read, as the depth passed to ScreenToWorldPoint.
    /// </summary>
    private Vector3 screenPoint;
    /// <summary>
    /// World-space gap between the pointer and the piece at press time, so the piece keeps its grip
    /// point instead of jumping its pivot to the pointer.
    /// </summary>
    private Vector3 offset;
    /// <summary>
    /// Local resting position taken in Start; a release that does not snap returns the piece here.
    /// </summary>
    public Vector3 Pos;
    public Vector3 cPos;
    /// <summary>
    /// Sorting order taken in Start; on release the piece gets it back and its children are placed
    /// relative to it.
    /// </summary>
    public int Sort;
    private float distance;
    int a;
    void Start()
    {

        Pos = transform.localPosition;
        Sort = GetComponent<SpriteRenderer>().sortingOrder;

    }
    void Update()
    {
    }
    void OnMouseDown()
    {
        // Adding the offset in OnMouseDrag keeps the pointer at the same spot on the piece
        // throughout the drag.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        // 50 lifts the dragged piece above the scene, and its children are set to 49, 51 or 52
        // around it.
        gameObject.GetComponent<SpriteRenderer>().sortingOrder = 50;
        // The target is looked up by name; alpha 0.5 shows it as a ghost of where the piece
        // belongs.
        GameObject.Find("P" + gameObject.transform.name).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.5f);
        if (gameObject.name == "Oil")
        {
            gameObject.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().sortingOrder = 51;
        }
        if (gameObject.name == "CocoJar")
        {
            for (int i = 0; i < gameObject.transform.childCount; i++)
            {
                gameObject.transform.GetChild(i).gameObject.GetComponent<SpriteRenderer>().sortingOrder = 49;
            }
            gameObject.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().sortingOrder = 51;
            // Stops at childCount - 1, so the target's last child keeps its colour.
            for (int i = 0; i < GameObject.Find("P" + gameObject.transform.name).transform.childCount - 1; i++)
            {
                GameObject.Find("P" + gameObject.transform.name).transform.GetChild(i).gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.5f);
            }
        }
        if (gameObject.name == "Crusher")
        {
            gameObject.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().sortingOrder = 51;
            gameObject.transform.GetChild(1).gameObject.GetComponent<SpriteRenderer>().sortingOrder = 52;
        }
        GameObject.Find("TouchSound").GetComponent<AudioSource>().Play();
        // Pausing the piece's tween keeps it from moving the piece while the pointer drives it.
        iTween.Pause(gameObject);
        if (ActionDownEvent != null)
        {
            ActionDownEvent();
        }
    }
    /// <summary>
    /// The snap. Here, in the factory scene, it shows the next part, and the last part placed ends the
    /// scene; the other scenes' drags override it with their own next step.
    /// </summary>
    protected virtual void OnEnableFalse()
    {
        gameObject.SetActive(false);
        FactoryObj factory = GameObject.Find("Controller").GetComponent<FactoryObj>();
        // c is the index of the piece just placed; with four pieces, c == 3 means the last one, so
        // the end flag is set instead of asking for another piece.
        if (factory.c == factory.Drag.Length - 1)
        {
            FactoryObj.next = true;
        }
        else
        {
            factory.Adding();
        }
    }
    /// <summary>
    /// Makes a button tappable and pulses it.
    /// </summary>
    protected void EnableButton(GameObject button)
    {
        button.GetComponent<tk2dButton>().enabled = true;
        button.AddComponent<selectEffect>();
    }
    void OnMouseDrag()
    {
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
      
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;

        gameObject.transform.position = new Vector3(curPosition.x, curPosition.y, 0);
        distance = Vector3.Distance(gameObject.transform.position, GameObject.Find("P" + gameObject.transform.name).transform.position);
        
        // The distance check runs on every drag frame after the move, so a snap happens as soon as
        // the piece comes within 0.4 world units of its target.
        if (distance < 0.4f)
        {
            // Random.Range with ints excludes the upper bound, so one of children 0, 1 or 2 plays.
            GameObject.Find("FinalParticles").transform.GetChild(UnityEngine.Random.Range(0, 3)).gameObject.GetComponent<ParticleSystem>().Play();
            GameObject.Find("ParSound").GetComponent<AudioSource>().Play();
            GameObject.Find("P" + gameObject.transform.name).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1f);
            OnEnableFalse();
        }
        if (ActionMoveEvent != null)
        {
            ActionMoveEvent();
        }
    }

    void OnMouseUp()
    {
        Cursor.visible = true;
        gameObject.GetComponent<SpriteRenderer>().sortingOrder = Sort;
        // Restoring Pos is what sends an unplaced piece back to where it started.
        gameObject.transform.localPosition = Pos;
        // Alpha 0 hides the target again until the next press.
        GameObject.Find("P" + gameObject.transform.name).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        if (gameObject.name == "Oil")
        {
            // Sort + 1 keeps the child drawn just above the piece at rest.
            gameObject.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().sortingOrder = Sort + 1;
        }
        if (gameObject.name == "CocoJar")
        {
            for (int i = 0; i < gameObject.transform.childCount; i++)
            {
                gameObject.transform.GetChild(i).gameObject.GetComponent<SpriteRenderer>().sortingOrder = Sort - 1;
            }
            gameObject.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().sortingOrder = Sort + 1;
            for (int i = 0; i < GameObject.Find("P" + gameObject.transform.name).transform.childCount - 1; i++)
            {
                GameObject.Find("P" + gameObject.transform.name).transform.GetChild(i).gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            }
        }
        if (gameObject.name == "Crusher")
        {
            gameObject.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().sortingOrder = Sort + 1;
            gameObject.transform.GetChild(1).gameObject.GetComponent<SpriteRenderer>().sortingOrder = Sort + 2;
        }
        iTween.Resume(gameObject);
        if (ActionUpEvent != null)
        {
            ActionUpEvent();
        }
        
    }
}
