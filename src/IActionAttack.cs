/*
 * Forwards the action manager's calls to whichever actionAttackBase sits in actionAttack, which
 * actionAttackBoot fills in during bootStart.
 */
using UnityEngine;

public class IActionAttack : MonoBehaviour
{
    public actionAttackBoot actionAttackBoot;
    public actionAttackBase actionAttack;

    public void bootStart()
    {
        // The boot component is optional. Without it, actionAttack must already be set, because
        // the other methods use it without a null check.
        if(actionAttackBoot)
        {
            actionAttackBoot.bootStart();
        }
    }

    public bool getPlaying()
    {
        return actionAttack.playing;
    }

    public void attack(GameObject colObj)
    {
        actionAttack.attack(colObj);
    }
    public bool checkExe()
    {
        // An attack with no check component is always allowed to run.
        if(actionAttack.actionCheck==null)
        {
            return true;
        }
        return actionAttack.actionCheck.checkExe();
    }

    public bool attack()
    {
        return actionAttack.attack();
    }

    public void ini()
    {
        actionAttack.ini();
    }

}
