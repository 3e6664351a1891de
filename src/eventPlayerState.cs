/*
 * Event step that maps the event's stateStop choice to a command string and passes it to the
 * playerState component on the object named player. Each branch looks the player up again with
 * GameObject.Find, and a value matching none of the six branches changes nothing. It returns 0 in
 * every case.
 */
using UnityEngine;

public class eventPlayerState : eventbase
{
    override public int eventExe(eventListInfo eventListInfo, GameObject eventInfo)
    {
        if(eventListInfo.stateChange == stateStop.解除)
        {
            GameObject.Find("player").GetComponent<playerState>().setState("解除");
        } else if (eventListInfo.stateChange == stateStop.攻撃ストップ)
        {
            GameObject.Find("player").GetComponent<playerState>().setState("攻撃");
        }
        else if (eventListInfo.stateChange == stateStop.移動のみ)
        {
            GameObject.Find("player").GetComponent<playerState>().setState("移動");
        }
        else if (eventListInfo.stateChange == stateStop.移動ができない)
        {
            GameObject.Find("player").GetComponent<playerState>().setState("移動ができない");
        }
        else if (eventListInfo.stateChange == stateStop.inputManagerストップ)
        {
            GameObject.Find("player").GetComponent<playerState>().setState("input");
        }
        else if (eventListInfo.stateChange == stateStop.input_guiストップ)
        {
            GameObject.Find("player").GetComponent<playerState>().setState("input_gui");
        }

        return 0;
    }
}
