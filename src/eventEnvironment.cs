/*
 * Event step that replaces the scene skybox and ambient light colour from the step's data, each
 * only when its flag is set, and returns 0.
 */
using UnityEngine;

public class eventEnvironment : eventbase
{

    public override int eventExe(eventListInfo eventListInfo, GameObject eventInfoObj)
    {
        //スカイボックス変更
        if (eventListInfo.skyboxFlg == true)
        {
            RenderSettings.skybox = eventListInfo.skybox;
        }
        //色変更
        if (eventListInfo.ambientColorFlg == true)
        {

            RenderSettings.ambientLight = eventListInfo.ambientColor;
        }
        return 0;
    }
}
