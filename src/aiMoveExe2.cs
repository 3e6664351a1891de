/*
 * Battle movement step: it attacks when the target is nearly in front, within attack distance and
 * the weapon interval is zero, and otherwise takes its action from the aiDistanceAction on the
 * currently selected distance object.
 */
using UnityEngine;

public class aiMoveExe2 : aiMoveExeBase
{
    public bool noAttack;
    public aiTaikiBase aiTaiki;
    public float targetAngle;

    public override void exe(aiBattle aiBase)
    {
        //====================戦闘AIの計算========
        //ターゲットがセットされていなければ何もしない
        if (aiBase.enemyAi.target)
        {
            //ターゲットの角度
            targetAngle = aiBase.targetMaeAngle(gameObject, aiBase.enemyAi.target.transform);
            // noAttack skips the attack check entirely, so this step only ever moves by distance;
            // choosing attack returns without writing aiAction this tick.
            if (!noAttack&&targetAngle < 15 && aiBase.enemyAi.weaponManager.attackIntervalTime == 0)
            {
                if ((gameObject.transform.position - aiBase.enemyAi.target.transform.position).magnitude < aiBase.attackDis)
                {
                    aiBase.setAiType(aiType.aiAttack);
                    return;
                }
            }
            //==========================

            if (aiBase.selectAiTargetDistance.currentAiTargetDistan)
                aiBase.aiAction = aiBase.selectAiTargetDistance.currentAiTargetDistan.GetComponent<aiDistanceAction>().battleTargetDistanceMove();

        }
    }
}
