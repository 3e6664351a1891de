/*
 * Out-of-battle state: in aiMove it waits a random 5 to 9 seconds and then switches to either
 * heading for a destination or wandering. Wandering changes between turning right, going straight
 * and turning left on its own timer.
 */
using UnityEngine;

public class normalAi : aiStateBase
{
    public float haikaiTime;
    public float haikaiRandom;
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
            case aiType.aiKaihi:
                aiKaihi();
                break;
            case aiType.aiHaikai:
                  aiHaikai();
                break;
            case aiType.aiMokutekiti:
                aiMokutekiti();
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
            // Random.Range(5, 10) with int bounds yields 5 to 9 seconds.
            enemyAiTime = Random.Range(5, 10);
            // One chance in the AI's moveRandomMax (an int, as setAi writes it) of heading to a
            // destination.
            if (Random.Range(0, enemyAi.moveRandomMax)==0)
            {
                // No method in this class sets aiMove again, so this first draw decides between
                // the destination and wandering sub-states.
                setAiType(aiType.aiMokutekiti);
            }
            else
            {
                setAiType(aiType.aiHaikai);
            }
        }
    }

    public void aiKaihi()
    {
    
    }


    public void aiHaikai()
    {
        // haikaiRandom is redrawn as 0, 1 or 2 every 5 to 9 seconds and held in between; until the
        // first draw it keeps its serialized value, which is 0 (turn right) by default.
        haikaiTime = Mathf.Clamp(haikaiTime - Time.deltaTime, 0, 999);
        if (haikaiTime <= 0)
        {
            haikaiTime = Random.Range(5, 10);
            haikaiRandom = Random.Range(0, 3);
        }
        if (haikaiRandom == 0)
        {
            aiAction = "turnRight_move";
        }
        if (haikaiRandom == 1)
        {
            aiAction = "forwardMove";
        }
        if (haikaiRandom == 2)
        {
            aiAction = "turnLeft_move";
        }
    }

    public void aiMokutekiti()
    {
        aiAction = "mokutekiti";



    }

}
