using UnityEngine;

/// <summary>
/// Thin facade forwarding name, behaviour and trigger events to its GimmickManager.
/// </summary>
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
        gimmickManager.onTriggerEnter(col);

    }

    public void onTriggerExit(Collider col)
    {
        gimmickManager.onTriggerExit(col);
    }
}
