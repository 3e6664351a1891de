/*
 * Forced-move step for kyouseiObj. In Local mode eventExe stores a target offset from the current
 * local position and a unit direction, then returns 1. update steps the object along that
 * direction until it would pass the target, where it snaps to the target and returns 0. 強制移動Obj
 * teleports the object to kyouseiMovePosObj at once.
 */
using UnityEngine;

public enum kyouseiMoveType
{
    Local, 強制移動Local, 強制移動Obj
}
public class eventMove : eventbase
{
    /// <summary>
    /// Target and direction are stored on the component so update can reuse what eventExe computed.
    /// </summary>
    public Vector3 endMove;
    public Vector3 kyouseiMuki;
    override public int eventExe(eventListInfo eventListInfo, GameObject eventInfo)
    {
        if (eventListInfo.playerObj)
        {
            eventListInfo.kyouseiObj = GameObject.Find("player");
        }

        if (eventListInfo.kyouseiMoveType == kyouseiMoveType.Local)
        {
            endMove = eventListInfo.kyouseiMovePos + eventListInfo.kyouseiObj.transform.localPosition;
            // A zero kyouseiMovePos gives a zero direction, so the first update finds distance 0,
            // snaps and returns 0.
            kyouseiMuki = Vector3.Normalize(endMove - eventListInfo.kyouseiObj.transform.localPosition);
            return 1;
        } else if (eventListInfo.kyouseiMoveType == kyouseiMoveType.強制移動Obj)
        {
            eventListInfo.kyouseiObj.transform.position = eventListInfo.kyouseiMovePosObj.position;
        }
        return 0;
    }

    override public int update(eventListInfo eventListInfo)
    {
        if (eventListInfo.kyouseiMoveType == kyouseiMoveType.Local)
        {
            float endLength = Vector3.Distance(endMove, eventListInfo.kyouseiObj.transform.localPosition);
            // Example: speed 2 at deltaTime 0.02 gives a step of 2; with 1.5 left, tyousei is
            // -0.5, so the object snaps instead of overshooting.
            float tyousei = endLength - Vector3.Magnitude(kyouseiMuki * eventListInfo.kyouseiMoveSpeed * Time.deltaTime * 50);
            if (tyousei <= 0)
            {
                eventListInfo.kyouseiObj.transform.localPosition = endMove;
                return 0;
            }
            eventListInfo.kyouseiObj.transform.localPosition += kyouseiMuki * eventListInfo.kyouseiMoveSpeed * Time.deltaTime * 50;
        }else if (eventListInfo.kyouseiMoveType == kyouseiMoveType.強制移動Obj)
        {
            return 0;
        }
        return 1;
    }
}
