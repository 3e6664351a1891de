using UnityEngine;

public class IPlayerChara : IChara {

    public void addMoney(int money) {

    }

    public ICameraManager iCameraManager;

    /// <summary>
    /// Gives code that only knows IChara access to the inspector-assigned camera manager.
    /// </summary>
    public override ICameraManager getICameraManager() {
        return iCameraManager;
    }
}
