/*
 * Finds the nearest character on another team within enemyDis of this object, or null.
 */
using UnityEngine;

public class enemySearch : MonoBehaviour
{
    public GameObject chara;
    public float enemyDis = 10;

    public GameObject nearSearch()
    {
        // Only colliders on the chara layer count.
        int layerMask1 = 1 << LayerMask.NameToLayer("chara");
        Collider[] hitColliders = Physics.OverlapSphere(transform.position, enemyDis,layerMask1);
        float nearestDistance = float.MaxValue;
        GameObject target = null;
        for (int i = 0; i < hitColliders.Length; i++)
        {
            // Skips the parent object and anyone on chara's team; every hit must carry a team
            // component.
            if (hitColliders[i].gameObject == transform.parent.gameObject)
            {
                continue;
            }

            if (hitColliders[i].gameObject.GetComponent<team>().team1 == chara.GetComponent<team>().team1)
            {
                continue;
            }

            // Measures from object positions, not colliders; because the comparison is strict, a
            // tie keeps the first one found.
            float distance = Vector3.Distance(hitColliders[i].gameObject.transform.position, transform.position);

            if (nearestDistance > distance)
            {
                nearestDistance = distance;
                target = hitColliders[i].gameObject;
            }
        }

        return target;
    }
}
