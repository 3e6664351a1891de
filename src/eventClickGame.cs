/*
 * Event step that starts a click game on the cgStage of activeObj and waits for it to end.
 * eventExe disables the BoxCollider on the event info's parent. update returns 1 until the
 * manager's type becomes none, then turns that collider back on and returns 0.
 */
using UnityEngine;

public class eventClickGame : eventbase
{
    //メインキャラクターのスクリプトへの参照
    public clickGameManager clickGameManager;
    public IChara iChara;

    //実行中のeventInfo
    private GameObject eventInfoObj;

    public override int update(eventListInfo eventListInfo)
    {

        if (clickGameManager.clickGameType == clickGameType.none)
        {
            eventInfoObj.transform.parent.GetComponent<BoxCollider>().enabled = true;
            return 0;
        }

        return 1;
    }


    public override int eventExe(eventListInfo eventListInfo, GameObject eventInfoObj)
    {
        eventInfoObj.transform.parent.GetComponent<BoxCollider>().enabled = false;
        clickGameManager.start(eventListInfo.activeObj.GetComponent<cgStage>());
        // Kept because update receives no GameObject, and it needs one to reach the collider
        // again.
        this.eventInfoObj = eventInfoObj;

        return 1;
    }
}
