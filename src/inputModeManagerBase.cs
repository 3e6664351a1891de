using UnityEngine;

public enum inputManagerModeType {
    player1,player2,player3
}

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
