using UnityEngine;

public class playerState : MonoBehaviour {
    public IPlayerChara iChara;
    public string stateName = "解除";



    /// <summary>
    /// Only the movement, input_gui and "解除" names change input. The attack names, "input" and
    /// unknown names are just stored.
    /// </summary>
    public void setState(string stateName) {
        if (stateName == "移動") {
            iChara.iInputManager.setInputPlaying("arrowKey", true);
        }
        else if (stateName == "移動ができない") {
            iChara.iInputManager.setInputPlaying("arrowKey", false);
        }
        else if (stateName == "攻撃" || stateName == "攻撃できない" || stateName == "input") {

        }
        else if (stateName == "input_gui") {
            // input_gui halts input through the stop flag, while "解除" turns all input back on.
            iChara.iInputManager.setStopFlg(true);
        }
        else if (stateName == "解除") {
            iChara.iInputManager.setInputPlaying("all", true);
        }
        this.stateName = stateName;
    }
}
