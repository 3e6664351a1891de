/*
 * Forwards 3D camera requests to Camera3dManager and the shared cameraTarget. ICameraManager
 * reaches the camera position, the main camera and the look target through this object.
 */
using UnityEngine;

public class ICamera3dManager : MonoBehaviour {
    public ICameraManager iCameraManager;
    public Camera3dManager camera3dManager;
    public int MyProperty;
    public cameraTarget cameraTarget;

    public GameObject getMainCamera () {
        return this.camera3dManager.mainCamera;
    }

    public void set3dCameraPos ( Vector3 pos ) {
        this.camera3dManager.set3dCameraPos( pos );
    }

    public void setMyProperty ( int MyProperty ) {
        this.MyProperty = MyProperty;
    }

    public void set3dCameraTarget ( GameObject targetObj ) {
        // A null targetObj sends cameraTarget back to normal mode; any other object switches it to
        // target-following mode.
        this.cameraTarget.setTarget( targetObj );
    }

    public cameraTarget get3dCameraTarget(){
        return this.cameraTarget;
    }

    public void setCameraTarget_x( float x ){
        // This writes the yaw directly. cTargetNormal wraps and clamps it on its next update.
        this.cameraTarget.x = x;
    }
}
