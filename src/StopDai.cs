/*
 * A GimmickBehavior whose check is true only when obj lies strictly closer than range, which
 * defaults to 1.
 */
using UnityEngine;

public class StopDai : GimmickBehavior
{
    public float range = 1;

    public bool check( GameObject obj)
    {
        if (Vector3.Distance(transform.position, obj.transform.position) < range)
        {
            return true;
        }
        return false;
    }
}
