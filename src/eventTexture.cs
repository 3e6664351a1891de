/*
 * Event step that shows the UI image with the event's sprite when textureOnOff is true and hides
 * it otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

public class eventTexture : eventbase
{
    public Image image;
    override public int eventExe(eventListInfo eventListInfo, GameObject eventInfo)
    {
        if (eventListInfo.textureOnOff){
            image.sprite = eventListInfo.sourceImage;
           image.gameObject.SetActive(true);
        }else{
            image.gameObject.SetActive(false);
        }
        return 0;
    }

    public void cancel()
    {

    }
}
