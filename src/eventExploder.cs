/*
 * Event step that explodes the configured object through its ExploderObject component, then
 * returns 0.
 */
using Exploder;
using UnityEngine;

public class eventExploder : eventbase
{
    override public int eventExe(eventListInfo eventListInfo, GameObject eventInfoObj)
    {
        eventListInfo.exploderObj.GetComponent<ExploderObject>().Explode();
        return 0;
    }
}
