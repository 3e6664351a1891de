/*
 * Passes a mode change on to the InputModeManager it holds and returns the input set that manager
 * gives back.
 */
using UnityEngine;


public class IInputModeManager: MonoBehaviour 
{
    public InputModeManager inputModeManager;
    public inputSetManagerBase changeMode(inputManagerModeType inputManagerModeType)
    {
        return inputModeManager.changeMode(inputManagerModeType);
    }
}
