using UnityEngine;

/// <summary>
/// The cooking scene's drag: each part that snaps onto its outline starts its own step.
/// </summary>
public class HeatingSeedsDrag : FactoryDrag
{
    protected override void OnEnableFalse()
    {
        HeatingSeedsObj heating = GameObject.Find("Heating_Seeds").GetComponent<HeatingSeedsObj>();
        // A tray is not hidden: it stays on its outline under the Filler, whose tap fills it.
        if (gameObject.tag == "Slices")
        {
            gameObject.transform.position = GameObject.Find("P" + gameObject.name).transform.position;
            Destroy(GetComponent<selectEffect>());
            Destroy(this);
            iTween.Stop(gameObject);
            EnableButton(GameObject.Find("Filler"));
            return;
        }
        gameObject.SetActive(false);
        if (gameObject.name == "Pipe")
        {
            EnableButton(GameObject.Find("Pipe_wheel"));
        }
        else if (gameObject.name == "MilkPipe")
        {
            EnableButton(GameObject.Find("Milk_Wall"));
        }
        else if (gameObject.name == "Mixer")
        {
            heating.MixerMove(GameObject.Find("PMixer"));
        }
        else if (gameObject.name == "PPot")
        {
            heating.PotWorking();
        }
    }
}
