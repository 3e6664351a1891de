/*
 * Same approach, wind-up, release and recovery steps and timings from skill 0 as actionAttackAnim,
 * with recovery movement starting at half of attackMove. It differs in that it sets the action
 * manager's lock when it starts and leaves playing untouched. Each call advances at most one step,
 * so the bare steps 1, 5 and 7 each take one call.
 */
using UnityEngine;
/// <summary>
/// Same stepped attack; attack() returns true on the frame it ends. The manager lock taken at step 0
/// is released by actionAttackEnd.
/// </summary>
public class actionJumpAttack : actionAttackBase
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
    }

    public override bool attack()
    {
        if (attackExe == 0)
        {
            // While rock is set, actionManager2.action returns at once, so it neither decides nor
            // runs other actions until actionAttackEnd clears the lock.
            iChara.iActionManager.setRock(true);
            skill skillData = null;
            // Skill 0 must exist, because its fields are read directly.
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
           
            // The approach lasts about sekkinTime seconds. Example: 0.25 at 60 fps gives about 15
            // frames of sekkinMove.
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
            // The animation is given the total of the three remaining phases, so it spans wind-up,
            // release and recovery together.
            iChara.iModelManager.attackAnim(animationBangou, tameTime + maeTime + atoTime);
            attackExe = 4;
        }
        else if (attackExe == 4)
        {
            iChara.iCharaControl.setAttackInfo(tameMove);
            // The clamp at 0 is what lets the == 0 test pass.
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
            maeTime = Mathf.Clamp(maeTime - Time.deltaTime, 0, 999);
            // Release happens on the first call where maeTime reaches 0, and the bullet is made
            // only once because the step then moves on.
            if (maeTime == 0)
            {
                fire();
                // Example: attackMove 4 gives recovery movement 2, reduced by 10 per second, so it
                // reaches 0 after 0.2 seconds.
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
            atoTime = Mathf.Clamp(atoTime - Time.deltaTime, 0, 999);
            if (atoTime == 0)
            {
                // attackEnd resets the counter and releases the lock and the attacking flag.
                attackEnd();
                return true;
            }
        }
        return false;
    }
}
