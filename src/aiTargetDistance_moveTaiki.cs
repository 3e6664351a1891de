/*
 * Distance classifier like aiTargetDistance_moveOnly that also inserts periodic pauses: between
 * pauses it advances until within middleDistance, and every few seconds it forces a wait
 * regardless of distance.
 */
using UnityEngine;

public class aiTargetDistance_moveTaiki : aiTargetDistanceBase {
    public float time;
    public bool taikiFlg;
    public float taikiTime;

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
    public override string battleTargetDistanceMove()
    {
        // While the pause runs, only taikiTime counts down; on the frame it reaches zero the flag
        // clears and the distance rule below decides that frame.
        if (taikiFlg)
        {
            taikiTime= Mathf.Clamp(taikiTime - Time.deltaTime, 0, 999);
            if(taikiTime==0) taikiFlg = false;
            else return "taiki";
        }
        else
        {
            // Between pauses time counts down; at zero both timers are redrawn as 2, 3 or 4
            // seconds and a pause starts, though this frame still falls through to the distance
            // rule.
            time = Mathf.Clamp(time - Time.deltaTime, 0, 999);
            if (time == 0)
            {
                time = Random.Range(2, 5);
                taikiTime = Random.Range(2, 5);
                taikiFlg = true; 
            }
        }



     

        if (targetDistanceType == targetDistanceType.shortDistance) return "taiki";

        if (targetDistanceType == targetDistanceType.middleDistance) return "forwardMove";

        if (targetDistanceType == targetDistanceType.longDistance) return "forwardMove";

        return "taiki";

    }
}
