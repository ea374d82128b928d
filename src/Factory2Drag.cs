using UnityEngine;

/// <summary>
/// The second factory's drag: what a snap starts follows the controller's step c. The packs thrown
/// out of the packing machine go into the box, and the third one unlocks the box.
/// </summary>
public class Factory2Drag : FactoryDrag
{
    protected override void OnEnableFalse()
    {
        Factory2Obj factory = GameObject.Find("Controller").GetComponent<Factory2Obj>();
        if (gameObject.transform.parent != null && gameObject.transform.parent.name == "Packed" + GameManager.Instance.Select_Packet)
        {
            gameObject.SetActive(false);
            Factory2Obj.LoadCount++;
            if (Factory2Obj.LoadCount == 3)
            {
                EnableButton(GameObject.Find("Box"));
            }
            return;
        }
        // The colour machine stays where it snapped, under the pipes, and keeps its drag until
        // ColSucker removes it.
        if (factory.c == 2)
        {
            Pos = gameObject.transform.localPosition;
            return;
        }
        gameObject.SetActive(false);
        if (factory.c == 0)
        {
            factory.StartCoroutine(factory.FreezeScreen());
        }
        else if (factory.c == 1)
        {
            for (int i = 0; i < GameObject.Find("MButtons").transform.childCount; i++)
            {
                GameObject.Find("MButtons").transform.GetChild(i).gameObject.GetComponent<tk2dButton>().enabled = true;
                GameObject.Find("MButtons").transform.GetChild(i).gameObject.AddComponent<ScaleBtnEffect>();
            }
        }
        else if (factory.c == 6)
        {
            factory.StartCoroutine(factory.BoxPack());
        }
        else
        {
            factory.StartCoroutine(factory.FinalPack());
        }
    }
}
