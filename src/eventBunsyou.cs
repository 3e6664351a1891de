/*
 * Event step that starts a message on BunsyouManager and returns 1. update keeps returning 1 until
 * the text is fully shown and "Jikkou" is pressed, then clears the text and returns 0.
 */
using UnityEngine;

public class eventBunsyou : eventbase
{
    public BunsyouManager bunsyouManager;



    public override int eventExe(eventListInfo eventListInfo, GameObject eventInfo)
    {

        bunsyouManager.messagePlay(eventListInfo.text);
        return 1;
    }

    public override int update(eventListInfo eventListInfo)
    {


        if (!bunsyouManager.bunOwari)
        {
            return 1;
        }

        // A press during the reveal is ignored, because it is only checked once bunOwari is set.
        if (keySet.GetKeyDown("Jikkou"))
        {
            bunsyouManager.text1.text = string.Empty;
            return 0;
        }


        return 1;
    }



}
