/*
 * Event step that aims the 3D camera at lookAtObj and waits; with no target it clears the camera
 * target and finishes at once.
 */
using UnityEngine;

public class eventCamera : eventbase
{

    public ICameraManager iCameraManager;

  



    public override int eventExe(eventListInfo eventListInfo, GameObject eventInfoObj)
    {

        //ノーマルカメラならこっち
        if (eventListInfo.lookAtObj)
        {
            iCameraManager.set3dCameraTarget(eventListInfo.lookAtObj);
            return 1;
        }
        else
        {
            iCameraManager.set3dCameraTarget(null);
            return 0;
        }

    }

    public override int update(eventListInfo eventListInfo)
    {
        cameraTarget cameraTarget = iCameraManager.get3dCameraTarget();

        // Finishes once the camera target stops playing; get3dCameraTarget must return a non-null
        // target here.
        if (!cameraTarget.playing)
        {
            return 0;
        }

        return 1;
    }



}
