/*
 * Player version of the stepped attack. Timings come from skill 0 of the skill manager, playing
 * stays true while the attack runs, and movement goes to iCharaControl directly. At release, the
 * current weapon makes a bullet without any aiming. attack() returns true on the frame recovery
 * ends, after attackEnd has reset the counter and playing and called actionAttackEnd.
 */
using UnityEngine;

public class actionAttackAnim : actionAttackBase
{
    public int attackExe;
    public float sekkinTime;
    public float tameTime;
    public float maeTime;
    public float atoTime;
    public float tameMove;
    public float attackMove;
    public float sekkinMove;
    public float koutyokuMove;
    public int animationBangou;
    public void fire()
    {
        weapon weapon = iChara.iWeaponManager.GetComponent<weaponChange>().currentWeapon;
        if (weapon == null)
        {
            return;
        }
        weapon.bulletMake(iChara.iModelManager);
    }

    public override void attackEnd()
    {
        ini();
        actionAttackEnd();
    }

    public override void ini()
    {
        attackExe = 0;
        playing = false;
    }

    public override bool attack()
    {
        
        if (attackExe == 0)
        {
            // playing is the value IActionAttack.getPlaying reports, so it marks the attack as
            // running from its first step.
            playing = true;
            skill skillData = null;
            // getSkill(0) must return a skill, because its fields are read without a null check.
            skillData = iChara.iSkillManager.getSkill(0);
            sekkinTime = skillData.sekkinTime;
            sekkinMove = skillData.sekkinMove;
            maeTime = skillData.maeTime;
            tameTime = skillData.tameTime;
            tameMove = skillData.tameMove;
            atoTime = skillData.atoTime;
            attackMove = skillData.attackMove;
            animationBangou = skillData.animationBangou;
            attackExe = 1;
        }
        else if (attackExe == 1)
        {
            if (sekkinTime > 0)
            {
            }
            attackExe = 2;
        }
        else if (attackExe == 2)
        {
            sekkinTime = Mathf.Clamp(sekkinTime - Time.deltaTime, 0, 999);
            if (sekkinTime > 0)
            {
                iChara.iCharaControl.setAttackInfo(sekkinMove);
            }
            else
            {
                attackExe = 3;
            }
        }
        else if (attackExe == 3)
        {
            // Example: tameTime 0.2, maeTime 0.1 and atoTime 0.4 give a 0.7 second animation.
            iChara.iModelManager.attackAnim(animationBangou, tameTime + maeTime + atoTime);
            attackExe = 4;
        }
        else if (attackExe == 4)
        {
            iChara.iCharaControl.setAttackInfo(tameMove);
            tameTime = Mathf.Clamp(tameTime - Time.deltaTime, 0, 999);
            if (tameTime == 0)
            {
                attackExe = 5;
            }
        }
        else if (attackExe == 5)
        {
            attackExe = 6;
        }
        else if (attackExe == 6)
        {
            iChara.iCharaControl.setAttackInfo(attackMove);
            // The clamp makes maeTime land exactly on 0, which the equality test needs.
            maeTime = Mathf.Clamp(maeTime - Time.deltaTime, 0, 999);
            if (maeTime == 0)
            {
                fire();
                // Recovery movement starts at half of attackMove. Example: 6 gives 3, which decays
                // by 10 per second to 0 in 0.3 seconds.
                koutyokuMove = attackMove / 2;
                attackExe = 7;
            }
        }
        else if (attackExe == 7)
        {
            attackExe = 8;
        }
        else if (attackExe == 8)
        {
            koutyokuMove = Mathf.Clamp(koutyokuMove - Time.deltaTime * 10, 0, 999);
            iChara.iCharaControl.setAttackInfo(koutyokuMove);
            // Clamped to 0 so the equality test below ends the attack.
            atoTime = Mathf.Clamp(atoTime - Time.deltaTime, 0, 999);
            if (atoTime == 0)
            {
                // attackEnd clears attackExe and playing before the manager flags are released.
                attackEnd();
                return true;
            }
        }
        return false;
    }
}
