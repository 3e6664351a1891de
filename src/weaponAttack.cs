/*
 * Attacks with the weapon equipped in weaponChange: returns false when none is equipped, otherwise
 * makes its bullet, ends the attack and returns true.
 */
using UnityEngine;

public class weaponAttack : actionAttackBase
{
    public weaponChange weaponChange;
    //プライマリウェポンを装備している
    public override bool attack()
    {

        weapon currentWeapon =  this.weaponChange.currentWeapon;
        if (currentWeapon == null)
        {
            return false;
        }

        currentWeapon.bulletMake(this.weaponChange.iModelManager);

        actionAttackEnd();
        return true;
    }

}
