/*
 * Sets up an enemy character in a fixed order: base setup, naming its parent after the model,
 * weapon, actions, the distance check, the AI, the model, then full hp. Each frame it runs input,
 * then actions, then movement control, so each stage reads what the one before it set that frame.
 */
using UnityEngine;

public class enemyChara : charaBase
{
    public enemyAiBase enemyAiBase;
    public override void iniChara()
    {
        base.iniChara();

        transform.parent.name = iChara.iModelManager.getCurrentModel().objName;
        

        charaOn();

        iChara.iWeaponManager.changeWeaponIni(gameObject);

        if (iChara.iActionManager)
        {
            iChara.iActionManager.ini();
        }

        iAiChara = iChara as IAiChara;
        iAiChara.playerDistanceManager.ini();
        iAiChara.IAi.ini();
        iChara.iModelManager.ini();

        // Starts the character at full hp.
        iStatus = GetComponent<IChara>().iStatus.GetComponent<IStatus>();
        iStatus.setHp(iStatus.getHpMax());
    }

    // Update is called once per frame
    void Update()
    {
        base.Update();
        iChara.iInputManager.update();
        iChara.iActionManager.action();
        iChara.iCharaControl.update();
    }

    private IAiChara iAiChara;
    private IStatus iStatus;
}
