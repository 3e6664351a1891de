/*
 * Holds a target set from outside; searchPriority returns it before any search.
 */
using UnityEngine;

public class kyouseiTarget : MonoBehaviour
{
    public GameObject target;

    public void setTarget(GameObject target)
    {
        this.target = target;
    }
}
