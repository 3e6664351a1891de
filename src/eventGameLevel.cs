/*
 * Event step that passes the event's addMinLevel value to the assigned gameLevelControl and
 * returns 0.
 */
using UnityEngine;

public class eventGameLevel : eventbase
{
    public gameLevelControl gameLevelControl;

    override public int eventExe(eventListInfo eventListInfo, GameObject eventInfo)
    {
        gameLevelControl.addMinLevel(eventListInfo.addMinLevel);
        return 0;
    }
}
