/*
 * Event step that adds the event's playerStatusHp to the player's HP through its status interface.
 */
using UnityEngine;

public class eventStatus : eventbase
{
    public IPlayerChara iPlayerChara;
    override public int eventExe(eventListInfo eventListInfo, GameObject eventInfoObj)
    {
       
        iPlayerChara.iStatus.addHp(eventListInfo.playerStatusHp);

        return 0;
    }
}
