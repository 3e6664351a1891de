/*
 * Top-level camera interface. It forwards 3D camera position, activation and look-target calls to
 * ICamera3dManager. Its iChara reference is how the mode and target components reach the current
 * model, input and character control.
 */
using UnityEngine;
using Cinemachine;



public class ICameraManager : MonoBehaviour {
    public ICamera3dManager iCamera3dManager;
    public IChara iChara;

    public GameObject get3dCamera () {
        // The GameObject returned is Camera3dManager.mainCamera, reached through ICamera3dManager.
        return this.iCamera3dManager.getMainCamera();
    }

    public void set3dCameraPos ( Vector3 pos ) {
        this.iCamera3dManager.set3dCameraPos( pos );
    }
    public void set3dCameraPos ( GameObject charaObj,Vector3 pos ) {
        this.iCamera3dManager.set3dCameraPos( pos );
    }

    public void setActive3dCamera ( bool onOff ) {
        // This toggles the whole ICamera3dManager GameObject, not just Camera3dManager.
        this.iCamera3dManager.gameObject.SetActive( onOff );
    }

    public void iniCameraPos () {
    }

    // camera
    public void set3dCameraTarget( GameObject targetObj ){
        // Passing null here returns cameraTarget to normal mouse-driven mode.
        this.iCamera3dManager.set3dCameraTarget( targetObj );
    }

    public cameraTarget get3dCameraTarget(){
        return this.iCamera3dManager.get3dCameraTarget();
    }

    public void setCameraTarget_x( float x ){
        this.iCamera3dManager.setCameraTarget_x( x );
    }

}
