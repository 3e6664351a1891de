using UnityEngine;


/// <summary>
/// Forwards mode changes to InputModeManager.
/// </summary>
public class IInputModeManager: MonoBehaviour 
{
    public InputModeManager inputModeManager;
    public inputSetManagerBase changeMode(inputManagerModeType InputModeManager)
    {
        return inputModeManager.changeMode(InputModeManager);
    }
}
