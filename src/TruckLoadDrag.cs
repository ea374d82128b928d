using UnityEngine;

/// <summary>
/// The delivery's drag: the basket loaded onto the truck ends the scene.
/// </summary>
public class TruckLoadDrag : FactoryDrag
{
    protected override void OnEnableFalse()
    {
        gameObject.SetActive(false);
        DeliveryTruckObj.next = true;
    }
}
