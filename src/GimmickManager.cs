using UnityEngine;

public class GimmickManager : MonoBehaviour {

    public string gimmickName;//ギミック名

    public GimmickTrigger gimmickTrigger;//トリガーに関するクラス
    public GimmickBehavior gimmickBehavior;//動作に関するクラス

    public GameObject model;//3Dモデル


    /// <summary>
    /// The collider's object must carry IChara; this gimmick is registered with it until
    /// OnTriggerExit removes it.
    /// </summary>
    public void OnTriggerEnter(Collider col)
    {
        col.gameObject.GetComponent<IChara>().iGimmickListManager.addGimmickList(this.GetComponent<IGimmickManager>());
    }

    public void OnTriggerExit(Collider col)
    {
        col.gameObject.GetComponent<IChara>().iGimmickListManager.removeGimmickList(this.GetComponent<IGimmickManager>());

    }

}
