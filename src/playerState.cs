using UnityEngine;

public class playerState : MonoBehaviour {
    public IPlayerChara iChara;
    public string stateName = "解除";



    /// <summary>
    /// The movement names limit the arrow keys, the attack names stop the attack key, "input" and
    /// input_gui stop input, and "解除" turns all input back on. Unknown names are just stored.
    /// </summary>
    public void setState(string stateName) {
        if (stateName == "移動") {
            iChara.iInputManager.setInputPlaying("arrowKey", true);
        }
        else if (stateName == "移動ができない") {
            iChara.iInputManager.setInputPlaying("arrowKey", false);
        }
        else if (stateName == "攻撃" || stateName == "攻撃できない") {
            iChara.iInputManager.getCurrentInputSetMnager().getInputSetKey("attack").setPlaying(false);
        }
        else if (stateName == "input_gui" || stateName == "input") {
            // input_gui halts input through the stop flag, while "解除" turns all input back on.
            iChara.iInputManager.setStopFlg(true);
        }
        else if (stateName == "解除") {
            iChara.iInputManager.setInputPlaying("all", true);
        }
        this.stateName = stateName;
    }
}
