/*
 * Event step that plays animation animationBangou on animationObj's modelAnim and returns 0
 * straight away; the logs print the object and component first.
 */
using UnityEngine;

public class eventAnime : eventbase
{
    public override int eventExe(eventListInfo eventListInfo, GameObject eventInfoObj)
    {
        Debug.Log(eventListInfo.animationObj);
        Debug.Log(eventListInfo.animationObj.GetComponent<modelAnim>());
        eventListInfo.animationObj.GetComponent<modelAnim>().playAnim(eventListInfo.animationBangou);
        return 0;
    }


}
