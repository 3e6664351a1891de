/*
 * Battle movement step that attacks when in range and otherwise alternates between moving forward
 * and pausing on two timers, without using distance bands.
 */
using UnityEngine;

public class aiMoveExe_taiki : aiMoveExeBase
{
    public bool taikiFlg;
    public float taikiTime;
    public float time;

    public override void exe(aiBattle aiBase)
    {


        if (aiBase.enemyAi.target)
        {

            //==========================================================bulletFightType.none 中距離攻撃微妙==========================================================
            //==========================================================bulletFightType.none 中距離攻撃微妙==========================================================
            //==========================================================bulletFightType.none 中距離攻撃微妙==========================================================

            var targetAngle = aiBase.targetMaeAngle(gameObject, aiBase.enemyAi.target.transform);

            if (targetAngle < 15 && aiBase.enemyAi.weaponManager.attackIntervalTime == 0)
            {

                if ((gameObject.transform.position - aiBase.enemyAi.target.transform.position).magnitude < aiBase.attackDis)
                {
                    aiBase.setAiType(aiType.aiAttack);
                    return;
                }

            }
         
            // While waiting, only taikiTime counts down; the frame it reaches zero still outputs
            // "taiki", and forward movement resumes on the next tick.
            if (taikiFlg)
            {
                taikiTime = Mathf.Clamp(taikiTime - Time.deltaTime, 0, 999);
                if (taikiTime == 0)
                {
                    taikiFlg = false;
                }
                // The battle state stays aiMove, so the wait is driven only by taikiFlg.
                aiBase.aiAction = "taiki";
            }
            else
            {
                // time runs only while moving; at zero the next move is set to 8 or 9 seconds and
                // the pause to 2 or 3 (int Random.Range excludes the upper bound), while this
                // frame still moves forward. A time of 0 at start begins a pause on the first
                // tick.
                time = Mathf.Clamp(time - Time.deltaTime, 0, 999);
                if (time == 0)
                {
                    time = Random.Range(8, 10);
                    taikiTime = Random.Range(2, 4);
                    taikiFlg = true;
                }

                aiBase.aiAction = "forwardMove";

            }

        }
    }
    }
