using UnityEngine;

public class IPlayerChara : IChara {

    public IGameSystem iGameSystem;

    /// <summary>
    /// Adds to the coins that the game system keeps.
    /// </summary>
    public void addMoney(int money) {
        iGameSystem.setMoney(iGameSystem.getMoney() + money);
    }

    public ICameraManager iCameraManager;

    /// <summary>
    /// Gives code that only knows IChara access to the inspector-assigned camera manager.
    /// </summary>
    public override ICameraManager getICameraManager() {
        return iCameraManager;
    }
}
