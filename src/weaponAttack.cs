using UnityEngine;

public class weaponAttack : actionAttackBase
{
    public weaponChange weaponChange;
    //プライマリウェポンを装備している
    public override bool attack()
    {

        weapon s =  this.weaponChange.currentWeapon;
        // With no equipped weapon nothing fires, actionAttackEnd is skipped and false is returned.
        if (s == null)
        {
            return false;
        }

        s.bulletMake(this.weaponChange.iModelManager);

        actionAttackEnd();
        return true;
    }

}
