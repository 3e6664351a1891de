/*
 * Snaps to a target when one is set, then trails it each frame.
 */
using UnityEngine;

public class attackTarget : MonoBehaviour
{
    public GameObject target;

    public void posSet(GameObject target)
    {
        this.target = target;
        this.transform.position = target.transform.position;
    }

            // Update is called once per frame
    void Update()
    {
        if (target)
        {
            // Moves 3*deltaTime of the remaining gap per frame, about 5% at 60 fps, so it eases in
            // rather than locking on.
            this.transform.position = Vector3.Lerp(this.transform.position,target.transform.position,3*Time.deltaTime);
        }
    }
}
