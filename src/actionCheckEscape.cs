/*
 * Decides whether escape should run: each check fetches the character's "escape" input key and
 * answers true only while its state is downing. The answer is also kept in exeAction.
 */
using UnityEngine;

public class ActionCheckEscape : ActionCheckBase
{
    public bool exeAction;
    public IChara iChara;
    public bool attackPlayingFlg;
    iInputKey iInputKey;
    public override bool checkExe()
    {
        this.iInputKey = iChara.iInputManager.getIInputKey("escape");
        if (this.iInputKey.inputKey.inputKeyState.keyState == keyStateType.downing)
        {
            return exeAction = true;
        }
        return exeAction = false;
    }
}
