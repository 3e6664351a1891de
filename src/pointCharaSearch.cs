/*
 * Picks the nearest entry in the other team's notTeamLinkSawnPosList by straight-line distance
 * from this object, with no range limit.
 */
using UnityEngine;

public class pointCharaSearch : MonoBehaviour
{
    public enemySpawn differentTeamSpawn;
    public GameObject nearSearch()
    {
        float nearestDistance = float.MaxValue;
        GameObject target = null;

        // No spawn set, or an empty list, gives null.
        if (differentTeamSpawn == null)
        {
            return null;
        }

        for (int i = 0; i < differentTeamSpawn.notTeamLinkSawnPosList.Count; i++)
        {
            float distance = Vector3.Distance(differentTeamSpawn.notTeamLinkSawnPosList[i].gameObject.transform.position, transform.position);

            // Because the comparison is strict, the first of equally near entries is kept.
            if (nearestDistance > distance)
            {
                nearestDistance = distance;
                target = differentTeamSpawn.notTeamLinkSawnPosList[i].gameObject;
            }
        }

        return target;
    }
}
