/*
 * Event step that switches the assigned main manager to the game mode stored in the event.
 */
using UnityEngine;

public class eventGameMode : eventbase
{
    public mainManager mainmanager;

    override public int eventExe(eventListInfo eventListInfo, GameObject eventInfo)
    {
        mainmanager.setGameMode(eventListInfo.gameMode);
        return 0;
    }
}
