using UnityEngine;

/// <summary>
/// The farm's drag: each tool that snaps onto its outline starts its own step on the controller.
/// </summary>
public class FarmingDrag : FactoryDrag
{
    protected override void OnEnableFalse()
    {
        gameObject.SetActive(false);
        GameObject outline = GameObject.Find("P" + gameObject.name);
        FarmingObj farming = GameObject.Find("Controller").GetComponent<FarmingObj>();
        // A placed shovel waits for a tap, which starts Shovel1_work or Shovel2_work.
        if (gameObject.name == "Shovel" || gameObject.name == "Shovel2")
        {
            EnableButton(outline);
        }
        else if (gameObject.name == "SeedBag")
        {
            farming.SeedBagWork(outline);
        }
        else if (gameObject.name == "Water")
        {
            farming.WaterWork(outline);
        }
        else if (gameObject.name == "Water2")
        {
            farming.Water2Work(outline);
        }
    }
}
