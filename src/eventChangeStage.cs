/*
 * Event step that, when eventGModelChangeFlg is set, switches eventStageManager to group
 * eventStageBangou; it always returns 0.
 */
using UnityEngine;

public class eventChangeStage : eventbase
{

    public override int eventExe(eventListInfo eventListInfo, GameObject eventInfo)
    {
       
        if (eventListInfo.eventGModelChangeFlg)
        {
            eventListInfo.eventGroupManager.GetComponent<eventStageManager>().changeEvneGroup(eventListInfo.eventStageBangou);

        }
        return 0;
    }
}
