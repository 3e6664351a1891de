/*
 * Player character: each frame it updates input, runs actions and then moves, in that order. Both
 * setup and revival show the model, run the model manager's ini, fill HP to its maximum and turn
 * on the 3D camera.
 */
using UnityEngine;

public class playerChara : charaBase {
    public Camera3dManager cameraPosManager;

    private void Update() {
        // The dead-state return inside base.Update does not stop the three calls below.
        base.Update();
        iChara.iInputManager.update();
        iChara.iActionManager.action();
        iChara.iCharaControl.update();
    }

    public override void iniChara() {
        base.iniChara();
        charaOn();

        // The status is read through GetComponent on the assigned status object.
        IStatus iStatus = iChara.iStatus.GetComponent<IStatus>();
        iChara.iModelManager.ini();
        iStatus.setHp(iStatus.getHpMax());

        iChara.getICameraManager().setActive3dCamera(true);
    }

    /// <summary>
    /// A revival's reset (actionRevival) is the player's reSetChara.
    /// </summary>
    public override void resetChara(bool iniLevel) {
        reSetChara(iniLevel);
    }

    public void reSetChara(bool levelIni) {
        modelInfo modelInfo = iChara.iModelManager.getCurrentModel();
        if (modelInfo) {
            // Reapplies the current model's info, as the first setup does.
            iChara.iModelManager.setIniInfo(iChara.iModelManager.getCurrentModel());
        }
        charaOn();

        IStatus iStatus = iChara.iStatus.GetComponent<IStatus>();
        iChara.iModelManager.ini();
        iStatus.setHp(iStatus.getHpMax());

        iChara.getICameraManager().setActive3dCamera(true);
        // Undoes the death's action lock and weapon off.
        iChara.iActionManager.setRock(false);
        iChara.iWeaponManager.onWeapon(gameObject);
    }


}
