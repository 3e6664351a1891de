using UnityEngine;

/// <summary>
/// Forwards calls to its mainManager, which must be assigned.
/// </summary>
public class IMainManager : MonoBehaviour
{
    public mainManager mainManager;

    public gameMode getGameMode()
    {
        return mainManager.gameMode;
    }

    public IListManager getListManager()
    {
        return mainManager.iListManager;
    }

    public void simulationList_setMap(GameObject b)
    {
        mainManager.simulationList_setMap(b);
    }
}
