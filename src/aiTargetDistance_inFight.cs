/*
 * Distance classifier for in-fight weapons; its band thresholds match the base class, so with
 * longDistance 20 and middleDistance 10 a target at 12 is middle and one at 10 is short.
 */
using UnityEngine;

public class aiTargetDistance_inFight : aiTargetDistanceBase {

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


}
