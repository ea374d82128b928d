/// <summary>
/// One state for the whole run, across scene loads: the menu's privacy and exit dialog flags and the
/// chosen packet.
/// </summary>
public class GameManager
{
    private static GameManager instance = new GameManager();

    public static GameManager Instance
    {
        get
        {
            return instance;
        }
    }

    public bool privacyctr;
    public bool b_ExitDialogEnable;
    public int Select_Packet;
}
