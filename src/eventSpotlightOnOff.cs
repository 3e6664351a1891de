/*
 * Event step that enables or disables the Light on the scene object named attackSpotlight,
 * following spotLightOnOff.
 */
using UnityEngine;

public class eventSpotlightOnOff : eventbase
{
    override public int eventExe(eventListInfo eventListInfo, GameObject eventInfoObj)
    {
        Light spotLight = GameObject.Find("attackSpotlight").GetComponent<Light>();
        spotLight.enabled = eventListInfo.spotLightOnOff;
        return 0;
    }
}
