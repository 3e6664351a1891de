/*
 * Forwards the name, the behavior and the lowercase trigger callbacks to the assigned
 * GimmickManager, whose handlers add or remove a gimmick entry on the colliding character.
 */
using UnityEngine;

public class IGimmickManager : MonoBehaviour
{

    public GimmickManager gimmickManager;//ギミック

    public string getGimmickName()
    {
        return gimmickManager.gimmickName;
    }

    public GimmickBehavior getBehavior()
    {
        return gimmickManager.gimmickBehavior;
    }


    public void onTriggerEnter (Collider col) {
        gimmickManager.OnTriggerEnter(col);

    }

    public void onTriggerExit(Collider col)
    {
        gimmickManager.OnTriggerExit(col);
    }
}
