/*
 * Last step of an event sequence, which always returns 2. It can start a follow-up switchObj
 * through the object named "changeStageManager". It then either destroys the event's grandparent
 * group, or clears the group and switch playing flags, resets eventBangou and hides the event
 * info. In both cases the manager's group-playing flag is cleared.
 */
using UnityEngine;

public class eventEnd : eventbase
{
    public eventManager eventManager;

    public override int eventExe(eventListInfo eventListInfo, GameObject eventInfoObj)
    {


        //次に起動するイベントがあったら
        if (eventListInfo.switchObj != null)
        {
            // GameObject.Find searches by name on each call and only finds active objects.
            GameObject.Find("changeStageManager").GetComponent<iChangeStageManger>().activeOn(eventListInfo.switchObj);

        }

        //Destoryする場合
        if (eventListInfo.endDestroy)
        {
            // Destroys the grandparent group, so only the manager's flag is reset.
            Destroy(eventInfoObj.transform.parent.parent.gameObject);
            eventManager.setEventGroupPlaying(false);
            return 2;
        }

        // Hiding the group and hiding the switch are independent, so both flags may be set
        // together.
        if (eventListInfo.eventGroupEnd)
        {
            eventInfoObj.transform.parent.parent.gameObject.SetActive(false);
        }

        if (eventListInfo.eventSwitchEnd)
        {
            eventInfoObj.transform.parent.gameObject.SetActive(false);
        }

        // The grandparent must carry eventGroup and the parent eventSwitch; their flags are
        // cleared even when those objects were just hidden.
        eventInfoObj.transform.parent.parent.GetComponent<eventGroup>().eventGroupPlaying = false;
        eventInfoObj.transform.parent.GetComponent<eventSwitch>().eventInfoPlaying = false;
        eventManager.setEventGroupPlaying(false);
        eventInfoObj.GetComponent<eventInfo>().eventBangou = 0;
        eventInfoObj.SetActive(false);

        return 2;
    }

}
