/*
 * Hides rather than destroys. Out of range, it lowers the spawner's count, disables the
 * NavMeshAgent under charaObj and deactivates charaObj. Back in range, it only reactivates
 * charaObj.
 */
using UnityEngine;
using UnityEngine.AI;

public class playerDistanceExe2 : playerDistanceBase
{
    public GameObject charaObj;

    public override void off(GameObject chara,playerDistanceManager playerDistanceManager)
    {
        if (playerDistanceManager.spawnBase)
        {
            // spawnSuu drops each time off runs; on does not raise it again.
            playerDistanceManager.spawnBase.spawnSuu--;
        }

        charaObj.GetComponentInChildren<NavMeshAgent>().enabled = false;

        charaObj.transform.gameObject.SetActive(false);
    }

    public override void on(GameObject chara)
    {

        charaObj.transform.gameObject.SetActive(true);
    }
}
