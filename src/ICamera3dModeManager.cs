/*
 * Exposes Camera3dModeManager.changeMode, returning the mode component that was activated and
 * started.
 */
using UnityEngine;

public class ICamera3dModeManager : MonoBehaviour {
    public Camera3dModeManager camera3dModeManager;
    public Camera3dModeBase changeMode( cameraModeType cameraModeType){
        return camera3dModeManager.changeMode( cameraModeType );
    }
}
