/*
 * Wraps an InputManager so other components can set it up, drive it each frame and reach its
 * current input set without holding it directly. The getters read currentInputSetMnager at call
 * time, so they follow any later switch of input set made by setAwake.
 */
using UnityEngine;



public class IInputManager : MonoBehaviour
{
    public InputManager inputManager;

    public void setAwake()
    {
        inputManager.setAwake();
    }

    public void ini()
    {
        inputManager.ini();
    }

    private inputSetManagerPlayer3 inputSetManagerPlayer3;
    public inputSetManagerBase getCurrentInputSetMnager()
    {
        return inputManager.currentInputSetMnager;
    }

    public void setInputPlaying(string syurui, bool onOff)
    {
        inputManager.setInputPlaying(syurui, onOff);
    }

    public void setStopFlg(bool onOff)
    {
        inputManager.setStopFlg(onOff);
    }

    public void setJumpOneShote(bool onOff)
    {
        // Needs the current input set to be an inputSetManagerPlayer3; the cast result is stored
        // in the field again on each call.
        inputSetManagerPlayer3 = getCurrentInputSetMnager() as inputSetManagerPlayer3;
        inputSetManagerPlayer3.setJumpOneShote(onOff);
    }

    public void update()
    {
        inputManager.update();
    }

    public iInputKey getIInputKey(string inputkeyName)
    {
        return inputManager.currentInputSetMnager.getIInputKey(inputkeyName);
    }

    public currentInputKey getCurrentInputKey()
    {
        return inputManager.currentInputSetMnager.currentInputKey;
    }

    public bool checkArrowKeyOnOff()
    {
        return inputManager.currentInputSetMnager.checkArrowKeyOnOff();
    }


}
