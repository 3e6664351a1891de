/*
 * At most once every three seconds, casts a ray forward from this transform. When the ray hits a
 * collider named eventName, and that collider's eventSwitch is absent or of type PlayerRay, it
 * runs the switch's event group. Without an eventSwitch it only logs.
 */
using UnityEngine;

public class enemyRayCheck : rayCheckBase {
    public float maxDistance = 2f;
    GameObject enemyChara;
    RaycastHit hit;
    Ray camRay;
    public bool playOn;
    public LayerMask layerMaskOnTriggerStay;
    public string eventName;
    public float time;


    // Use this for initialization
    void Start() {
        enemyChara = iChara.gameObject;
    }

    // Update is called once per frame
    void Update() {
        //処理軽減
        time -= Time.deltaTime;
        // While time is above zero, the raycast is skipped; for example, time 0.5 skips frames for
        // half a second.
        if (time > 0) {
            return;
        }
        // Reset to 3 seconds, so a frame with deltaTime 0.02 leaves 2.98 and the next cast waits
        // about three seconds.
        time = 3f;


        // The layer mask limits which colliders the ray can hit within maxDistance.
        if (Physics.Raycast(this.transform.position, this.transform.forward, out hit, maxDistance, layerMaskOnTriggerStay.value)) {
            //名前検索
            if (hit.collider.name != eventName) {
                return;
            }
            //必要なイベントか
            if (hit.collider.GetComponent<eventSwitch>() && hit.collider.GetComponent<eventSwitch>().currentEventInfo.type != type.PlayerRay) {
                return;
            }
                



            playOn = false;
            if (hit.collider.GetComponent<eventSwitch>()) {
                hit.collider.GetComponent<eventSwitch>().eventGroupExe();
            }
            else {
                Debug.Log(hit.collider.transform + ": eventSwitchがない");
                // The ?. keeps this log from throwing when the collider has no parent.
                Debug.Log(hit.collider.transform.parent?.parent + ": eventSwitchがない");
            }
        }
    }

    public void setPlayOn() {
        playOn = true;
    }
}
