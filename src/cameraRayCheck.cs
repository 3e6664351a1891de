using UnityEngine;

/// <summary>
/// Casts from the centre of the 3D camera to show action prompts and run events.
/// </summary>
public class cameraRayCheck : rayCheckBase {
    Camera camera1;
    public float maxDistance = 2f;
    RaycastHit hit;
    Ray camRay;
    public bool playOn;
    public LayerMask layerMaskOnTriggerStay;
    public dousaPanelManager dousaPanelManager;
    public mainManager mainManager;

    // Use this for initialization
    void Start() {
        // Requires the character's camera manager to be non-null.
        camera1 = iChara.getICameraManager().get3dCamera().GetComponent<Camera>();
    }

    // Update is called once per frame
    void Update() {
        //ゲーム以外では不可
        dousaPanelManager.dousaPanelOff();
        // The panel is cleared before the mode check, so it stays hidden outside actionMode and hides
        // as soon as the ray misses.
        if (mainManager.gameMode != gameMode.actionMode) {
            return;
        }
        //画面中央
        camRay = camera1.ScreenPointToRay(new Vector2(Screen.width * 0.5f, Screen.height * 0.5f));
        // Only layers in layerMaskOnTriggerStay within maxDistance, 2 units by default, are hit.
        if (Physics.Raycast(camRay, out hit, maxDistance, layerMaskOnTriggerStay.value)) {

            if (hit.collider.gameObject.GetComponent<dousaInfo>()) {
                dousaPanelManager.dousaPanelOn(hit.collider.gameObject.GetComponent<dousaInfo>().dousa);
            }

            // playOn lets other code trigger without the key, and it stays set until a runnable
            // hit uses it.
            if (playOn || keySet.GetKeyDown("Jikkou")) {
                // A switch whose current event is not PlayerRay is skipped and playOn is kept.
                if (hit.collider.GetComponent<eventSwitch>() && hit.collider.GetComponent<eventSwitch>().currentEventInfo.type != type.PlayerRay) {
                    return;
                }
                playOn = false;
                if (hit.collider.GetComponent<eventSwitch>()) {
                    hit.collider.GetComponent<eventSwitch>().eventGroupExe();
                }
                else {
                    // The second log reads the grandparent transform, empty where there is none.
                    Debug.Log(hit.collider.transform + ": eventSwitchがない");
                    Debug.Log(hit.collider.transform.parent?.parent + ": eventSwitchがない");
                }
            }
        }
    }

    public void setPlayOn() {
        playOn = true;
    }
}
