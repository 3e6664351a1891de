/*
 * Distance classifier with a fixed response: it advances until the target is at or within
 * middleDistance, and then it waits.
 */
using UnityEngine;

public class aiTargetDistance_moveOnly : aiTargetDistanceBase
{
    public override void setTargetDistanceType(GameObject target)
    {
        distance = Vector3.Distance(target.transform.position, this.gameObject.transform.position);
        if (distance > longDistance)
        {
            targetDistanceType = targetDistanceType.longDistance;
        }
        else
        {
            if (distance > middleDistance)
            {
                targetDistanceType = targetDistanceType.middleDistance;
            }
            else
            {
                targetDistanceType = targetDistanceType.shortDistance;
            }
        }
    }
    /// <summary>
    /// There is no timer or roll here; with a firing range of 20 the enemy moves forward while the
    /// target is beyond 10 and returns "taiki" at 10 or closer.
    /// </summary>
    public override string battleTargetDistanceMove()
    {
        if (targetDistanceType == targetDistanceType.shortDistance) return "taiki";

        if (targetDistanceType == targetDistanceType.middleDistance) return "forwardMove";

        if (targetDistanceType == targetDistanceType.longDistance) return "forwardMove";

        return "taiki";

    }
}
