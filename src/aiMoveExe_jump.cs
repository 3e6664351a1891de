/*
 * Battle movement step that checks, in order, for an attack, then a jump through aiJump, then a
 * distance-based action; the first that applies sets the sub-state or the action.
 */
using UnityEngine;

public class aiMoveExe_jump : aiMoveExeBase
{
    public aiJump aiJump1;
    public bool jumpFlg;

    public override void exe(aiBattle aiBattle)
    {


        if (aiBattle.enemyAi.target)
        {

            //==========================================================bulletFightType.none 中距離攻撃微妙==========================================================
            //==========================================================bulletFightType.none 中距離攻撃微妙==========================================================
            //==========================================================bulletFightType.none 中距離攻撃微妙==========================================================

            var targetAngle = aiBattle.targetMaeAngle(gameObject, aiBattle.enemyAi.target.transform);

            // Same attack gate as aiMoveExe2: targetMaeAngle under 15, a zero attack interval and
            // a distance below attackDis.
            if (targetAngle < 15 && aiBattle.enemyAi.weaponManager.attackIntervalTime == 0)
            {

                if ((gameObject.transform.position - aiBattle.enemyAi.target.transform.position).magnitude < aiBattle.attackDis)
                {

                    aiBattle.setAiType(aiType.aiAttack);
                    return;
                }

            }
            // Reached only when no attack was chosen, so aiJump's countdown advances only on these
            // ticks; a jump sets aiAction to "jump" and skips the distance pick.
            if (aiJump1.checkAiJump(aiBattle))
            {
                aiBattle.aiJump();
            }

            else
            {
                // Without a selected distance object, aiAction keeps its previous value.
                if (aiBattle.selectAiTargetDistance.currentAiTargetDistan)
                    aiBattle.aiAction = aiBattle.selectAiTargetDistance.currentAiTargetDistan.GetComponent<aiDistanceAction>().battleTargetDistanceMove();
            }
        }
    }
}
