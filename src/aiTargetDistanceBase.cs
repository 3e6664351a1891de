/*
 * Sorts the distance to a target into long, middle or short bands, using thresholds derived from a
 * firing range, and maps the band to a randomly varied movement action string; subclasses override
 * one or both steps.
 */
using UnityEngine;

public class aiTargetDistanceBase : MonoBehaviour {
    public float distance;
    public float longDistance;
    public float middleDistance;
    public float shortDistance;
    public float targetDistanceMoveTime;
    public targetDistanceType targetDistanceType;
    public float randam;

    /// <summary>
    /// Comparisons are strictly greater: with longDistance 20 and middleDistance 10, a distance of
    /// 25 is long, 15 is middle, and exactly 10 or less is short, so shortDistance plays no part
    /// here.
    /// </summary>
    public virtual void setTargetDistanceType(GameObject target)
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
    // ai setDistance(weaponBullet.firingRange)
    public void setDistance(float firingRange)
    {
        longDistance = firingRange;
        middleDistance = firingRange/2;
        shortDistance = firingRange/4;
    }
    /// <summary>
    /// Every one to four seconds the roll randam is redrawn as 0, 1 or 2 and kept until the next
    /// redraw, so the returned action stays stable within that window.
    /// </summary>
    public virtual string battleTargetDistanceMove() {
        targetDistanceMoveTime = Mathf.Clamp(targetDistanceMoveTime - Time.deltaTime, 0, 999);
        if (targetDistanceMoveTime <= 0)
        {
            targetDistanceMoveTime = Random.Range(1, 5);
            randam = Random.Range(0, 3);
        }
        //==================== shortDistance ====================

        if (targetDistanceType == targetDistanceType.shortDistance)
        {
            if (randam == 0)
            {
                return "mawaru";
            }
            else if (randam == 1)
            {
                return "sagaru";
            }
            else if (randam == 2)
            {
                return "sagaru";
            }
            else return "sagaru";

        }
        //==================== middleDistance ====================

        else if (targetDistanceType == targetDistanceType.middleDistance)
        {
            if (randam == 0)
            {
                return "forwardMove";
            }
            else if (randam == 1)
            {
                return "mawaru";
            }
            else if (randam == 2)
            {
                return "sagaru";
            }
            else return "taiki";

        }
        //==================== longDistance ====================

        else if (targetDistanceType == targetDistanceType.longDistance)
        {
            if (randam == 0)
            {
                return "forwardMove";
            }
            else if (randam == 1)
            {
                return "mawaru";
            }
            else return "forwardMove";
        }

        // Reached only when targetDistanceType matches none of the three bands.
        return "taiki";
    }
    }
