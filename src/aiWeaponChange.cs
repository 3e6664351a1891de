/*
 * After the base swap equips a weapon, passes its weaponBullet to the AI's distance action and
 * sets the AI's attack distance from the current target-distance entry's longDistance.
 */
using UnityEngine;

public class aiWeaponChange : weaponChange
{
    public enemyCont enemyCont;

    public override void weaponChangeExe(string weaponName, GameObject owner) {
        base.weaponChangeExe(weaponName, owner);

        // iChara must be an IAiChara; the as-cast gives null otherwise.
        IAiChara chara = iChara as IAiChara;
        chara.IAi.getSelectAiTargetDistance().setDistanceActionAi(currentWeapon.GetComponent<weaponBullet>());
        chara.IAi.getAi().setAttackDistance(chara.IAi.getAi().selectAiTargetDistance.currentAiTargetDistan.GetComponent<aiTargetDistanceBase>().longDistance);
    }
}
