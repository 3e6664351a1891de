/*
 * Turns a bullet toward the nearest character of another team. Once a second it searches a sphere
 * of radius enemyDis on the chara layer, and each frame it rotates a lerpRange fraction of the way
 * toward the found target.
 */
using UnityEngine;

public class bulletTarget : MonoBehaviour
{

    public string team;
    public GameObject target;
    public float time;
    public float lerpRange = 0.1f;
    public float enemyDis;

    public void setTarget(string team){
        this.team = team;
        }

    void Update()
    {
        // With time at zero the first frame searches at once.
        time -= Time.deltaTime;
        if(time <= 0) {
            time = 1;
            target = nearSearch();
        }

        if (target) {
            // A fixed fraction per frame, so the turn rate depends on frame rate; with no target
            // the heading is kept.
            transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.LookRotation(target.transform.position - transform.position), lerpRange);
        }
    }

    public GameObject nearSearch(){
        //敵の索敵処理
        int layerMask = 1 << LayerMask.NameToLayer("chara");
        Collider[] hitObjects = Physics.OverlapSphere(transform.position,enemyDis, layerMask);
        float nearestDis = float.MaxValue;
        GameObject nearestObj=null;

        for (int i = 0; i < hitObjects.Length; i++)
        {
            // Every collider found must carry a team component.
            if (hitObjects[i].gameObject.GetComponent<team>().team1 == team) {
                continue;
            }

            float distance=Vector3.Distance(hitObjects[i].gameObject.transform.position,transform.position);
            // The strict comparison keeps the first of equally near characters; null is returned
            // if none qualify.
            if(nearestDis > distance) {
                nearestDis = distance;
                nearestObj = hitObjects[i].gameObject;
            }
        }
        return nearestObj;
    }
}
