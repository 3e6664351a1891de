/*
 * Gets an input set for the character from the mode manager and drives it each frame. Start picks
 * one only when none is assigned, while setAwake always replaces it. update runs the set only
 * while stopFlg is off and the game is in action mode. Otherwise it clears the set's inputs and
 * its currentInputKey, so no key stays held.
 */
using UnityEngine;


public class InputManager : MonoBehaviour
{
    public IInputModeManager IInputModeManager;
    public inputManagerModeType inputManagerModeType;
    public inputSetManagerBase currentInputSetMnager;
    public IChara iChara;
    public bool stopFlg;
    public bool moveOnlyFlg;

    public void Start()
    {
        if (currentInputSetMnager == null)
        {
            currentInputSetMnager = IInputModeManager.changeMode(inputManagerModeType);
        }
    }

    public void setAwake()
    {
        currentInputSetMnager = IInputModeManager.changeMode(inputManagerModeType);
    }

    public void ini()
    {
        currentInputSetMnager.ini();
    }

    public void setInputPlaying(string syurui, bool onOff)
    {
        // Playing scripted input also lifts the stop flag and sets moveOnlyFlg, which nothing here
        // clears.
        setStopFlg(false);

        currentInputSetMnager.setInputPlaying(syurui, onOff);

        moveOnlyFlg = true;

    }

    public void setStopFlg(bool onOff)
    {
        stopFlg = onOff;
    }

    public void update()
    {
        if (stopFlg || iChara.iMainManager.getGameMode() != gameMode.actionMode)
        {
            currentInputSetMnager.iniInputSetList();
            currentInputSetMnager.GetComponent<currentInputKey>().ini();
            return;
        }

        currentInputSetMnager.update();
        
    }
}
