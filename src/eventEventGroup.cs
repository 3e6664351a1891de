/*
 * Makes the event's switch current in the eventGroup on its parent, turning that group's other
 * switches off.
 */
using UnityEngine;

public class eventEventGroup : eventbase
{
    override public int eventExe(eventListInfo eventListInfo, GameObject eventInfoObj)
    {
        eventListInfo.eventSwitch.transform.parent.GetComponent<eventGroup>().changeEventSwetich(eventListInfo.eventSwitch.GetComponent<eventSwitch>());
        return 0;
    }
}
