/*
 * Out of range, it lowers the spawner's count and destroys the chara object passed in. Back in
 * range, it activates that object.
 */
using UnityEngine;

public class playerDistanceExe3 : playerDistanceBase
{
    public override void off(GameObject chara, playerDistanceManager playerDistanceManager)
    {
        if (playerDistanceManager.spawnBase)
        {
            playerDistanceManager.spawnBase.spawnSuu--;
        }

        Destroy(chara.transform.gameObject);
    }

    public override void on(GameObject chara)
    {
        chara.transform.gameObject.SetActive(true);
    }
}
