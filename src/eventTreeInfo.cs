using UnityEngine;

/// <summary>
/// treeOn marks an object that the event tree turned on (changeStageManager.activeOn).
/// </summary>
public class eventTreeInfo : MonoBehaviour
{
    public bool treeOn;

    public void activeOn()
    {
        treeOn = true;
    }
}
