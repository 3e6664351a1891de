/*
 * Maps a camera mode enum to one of three preassigned mode components, activates that component's
 * GameObject and starts it through the overridable play().
 */
using UnityEngine;

public class Camera3dModeBase:MonoBehaviour{
    /// <summary>
    /// This default does nothing, so a mode without an override only gets its GameObject activated.
    /// </summary>
    public virtual void play(){

    }
}

public class Camera3dModeManager : MonoBehaviour {
    public Camera3dModeBase camera3dModeFps;
    public Camera3dModeBase camera3dModeTps;
    public Camera3dModeBase camera3dModeFix;
    public Camera3dModeBase changeMode( cameraModeType cameraModeType ){
        Camera3dModeBase returnObj = null;
        if( cameraModeType == cameraModeType.fps ){
            returnObj = camera3dModeFps;
        }
        if( cameraModeType == cameraModeType.tps ){
            returnObj = camera3dModeTps;
        }
        if( cameraModeType == cameraModeType.fix ){
            returnObj = camera3dModeFix;
        }
        returnObj.gameObject.SetActive( true );
        returnObj.play();
        return returnObj;
    }
}
