/*
 * Event step that sets activeObj's active state to activeOnOff and returns 0, the value steps use
 * when done.
 */
using UnityEngine;

public class eventActiveOnOff: eventbase
{
    public override int eventExe(eventListInfo eventListInfo, GameObject eventInfoObj)
    {
        eventListInfo.activeObj.SetActive(eventListInfo.activeOnOff);

        return 0;
    }

}
