/*
 * Simple patrol state: in aiMove it always outputs "forwardMove", and every 5 to 9 seconds it
 * redraws whether to stay moving or switch to the waiting sub-state.
 */
using UnityEngine;

public class normalAi2 : aiStateBase
{
    public float enemyAiTime;
    public float moveRandomMax;

    public override string actionAi()
    {
        switch(aiType){
            case aiType.aiTaiki:
                aiTaiki();
                break;
            case aiType.aiMove:
                aiMove();
                break;
        }

        return aiAction;
    }

    public override void ini() {
        setAiType(iniAiActionType);
    }

    public void aiMove()
    {
        enemyAiTime = Mathf.Clamp(enemyAiTime - Time.deltaTime, 0, 999);
        if (enemyAiTime <= 0)
        {
            enemyAiTime = Random.Range(5, 10);
            // One chance in the AI's moveRandomMax (an int, as setAi writes it) of moving on.
            if (Random.Range(0, enemyAi.moveRandomMax)==0)
            {
                setAiType(aiType.aiMove);
            }
            else
            {
                setAiType(aiType.aiTaiki);
            }
        }
        // Written even on the tick that switches to aiTaiki, so that tick still moves forward.
        aiAction = "forwardMove";
    }
}
