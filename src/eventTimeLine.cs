/*
 * Event step that activates activeObj, turns off the character's object-direction control and
 * returns 1. update polls timeLineTest until it stops playing, then restores that control and
 * faces the character forward.
 */
using UnityEngine;

public class eventTimeLine : eventbase
{
    public IChara iChara;
    override public int update(eventListInfo eventListInfo)
    {
        if (!eventListInfo.activeObj.GetComponent<timeLineTest>().playing)
        {
            iChara.iCharaControl.setObjDirectionPlaying(true);
            iChara.iCharaControl.setCharaDirection(iChara.transform.forward, 1);
            return 0;
        }
         return 1;
    }
    override public int eventExe(eventListInfo eventListInfo, GameObject eventInfoObj)
    {
        eventListInfo.activeObj.SetActive(true);
        iChara.iCharaControl.setObjDirectionPlaying(false);
        return 1;
    }
}
