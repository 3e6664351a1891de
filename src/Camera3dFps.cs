/*
 * Switches the camera into first-person view. play() moves the main camera to a fixed local height
 * and depth, and LateUpdate() keeps the 3D camera rig at the current model's first-person anchor.
 */
using UnityEngine;

public class Camera3dFps : Camera3dModeBase {
    public ICameraManager iCameraManager;
    public GameObject mainCamera;
    public float mainCameraZ;
    public float mainCameraY;
    public override void play () {
        this.enabled = true;
        var position = this.mainCamera.transform.localPosition;
        // Only y and z are replaced from the inspector values; the camera's existing local x is
        // kept.
        this.mainCamera.transform.localPosition = new Vector3( position.x, this.mainCameraY, this.mainCameraZ );
    }

    void LateUpdate () {
        var iModel = this.iCameraManager.iChara.iModelManager.getCurrentModel();
        // When there is no current model, the rig stays where it was.
        if( iModel ){
            this.iCameraManager.iCamera3dManager.transform.position = iModel.cameraPosFps.transform.position;
        }
    }
}
