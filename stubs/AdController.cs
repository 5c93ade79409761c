// Stand-in for the game's ad controller, whose ad service is not rebuilt here: it shows no ad and
// logs that one was asked for.
using UnityEngine;

public class AdController : MonoBehaviour
{
    public static AdController _AdController = new AdController();

    public void ShowADChangeScene()
    {
        Debug.Log("ad asked for (stand-in: none shown)");
    }
}
