/*
 * Each frame, it hides the dousa panel and casts a ray forward on the trigger layer. It shows the
 * hit object's dousa text and, on the F key, runs the hit object's current event.
 */
using UnityEngine;

public class playerRayCheck : rayCheckBase {
    public float maxDistance = 2f;
    RaycastHit hit;
    public dousaPanelManager dousaPanelManager;

    // Update is called once per frame
    void Update() {
        dousaPanelManager.dousaPanelOff();

        // 1 << NameToLayer builds a mask that holds only the trigger layer.
        if (Physics.Raycast(this.transform.position, this.transform.forward, out hit, maxDistance, 1 << LayerMask.NameToLayer("trigger"))) {
            if (hit.collider.gameObject.GetComponent<dousaInfo>()) {
                dousaPanelManager.dousaPanelOn(hit.collider.gameObject.GetComponent<dousaInfo>().dousa);
            }

            if (Input.GetKeyDown(KeyCode.F)) {
                // Any collider hit on the trigger layer needs an eventSwitch here.
                hit.collider.GetComponent<eventSwitch>().currentEventExe();
            }
        }
    }
}
