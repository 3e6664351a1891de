/*
 * Out of range, it lowers the spawner's count when there is a spawner and destroys destroyObj;
 * being back in range does nothing.
 */
using UnityEngine;

public class playerDistanceExe : playerDistanceBase
{
    public override void off(GameObject chara,playerDistanceManager playerDistanceManager)
    {
        if (playerDistanceManager.spawnBase)
        {
            playerDistanceManager.spawnBase.spawnSuu--;
        }
        Destroy(destroyObj);
    }

    public GameObject destroyObj;
}
