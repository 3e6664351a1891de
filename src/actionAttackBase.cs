/*
 * Base for attack actions. Every virtual member does nothing, and attack() returns true at once,
 * so a subclass that does not override it finishes on its first call. Subclasses share
 * actionAttackEnd as their common finish.
 */
using UnityEngine;

public class actionAttackBase : ActionBase
{
    public virtual void attack(IInputKeys iInputKeys)
    {

    }

    public virtual bool attack()
    {
        return true;
    }

    public virtual void attack(GameObject chara)
    {

    }

    public virtual void attackEnd()
    {

    }

    public virtual void ini()
    {

    }

    // Start is called before the first frame update
    void Start()
    {
        
    }

    /// <summary>
    /// Restarts the weapon's attack interval and clears the attacking flag and the manager lock, so
    /// actionManager2 resumes deciding actions.
    /// </summary>
    public void actionAttackEnd()
    {
        iChara.iWeaponManager.attackIntervalTimePlay();
        iChara.iActionManager.setAttacking(false);
        iChara.iActionManager.setRock(false);
    }
}
