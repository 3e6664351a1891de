/*
 * Returns the nearest object on the resource layer within resourceDis, or null when none overlap.
 */
using UnityEngine;

public class resourceSearch : MonoBehaviour
{
    public float resourceDis = 10;
    public GameObject nearSearch()
    {
        int layerMask1 = 1 << LayerMask.NameToLayer("resource");
        Collider[] hitColliders = Physics.OverlapSphere(transform.position, resourceDis, layerMask1);
        float nearestDistance = float.MaxValue;
        GameObject target = null;
        for (int i = 0; i < hitColliders.Length; i++)
        {
            // Skips this object itself.
            if (hitColliders[i].gameObject == gameObject)
            {
                continue;
            }

            // Distance uses object positions. With resourceDis 10, a resource whose collider
            // reaches into the sphere counts even if its centre is 12 away, and it then competes
            // at 12.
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
