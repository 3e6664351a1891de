using UnityEngine;

/// <summary>
/// Forwards calls to its stageManager, which must be assigned.
/// </summary>
public class IStageManager : MonoBehaviour
{
    public StageManager stageManager;

    public GameObject getTraps()
    {
        return stageManager.traps;
    }

    public GameObject getEnemys()
    {
        return stageManager.enemys;
    }

    public GameObject getTreasureChests()
    {
        return stageManager.treasureChests;
    }

    public GameObject getkeyItems()
    {
        return stageManager.keyItems;
    }
}
