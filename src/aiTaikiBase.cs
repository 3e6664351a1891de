/*
 * Waiting step for aiBattle: once the enemy is not in damage and has a target it switches to the
 * move sub-state with action "move", and otherwise it stays in the waiting sub-state with "taiki".
 */
using UnityEngine;

public class aiTaikiBase : MonoBehaviour
{
    public bool taikiing;
    public float time;
    public float inputTime;

    public void Awake()
    {
        time = inputTime;
    }

    public void exe(aiBattle aiBase)
    {
        if (!aiBase.selectAiState.iAiChara.getEnemyChara().damageFlg
            && aiBase.enemyAi.target)
        {
            aiBase.setAiType(aiType.aiMove);
            aiBase.aiAction = "move";
        }
        else
        {
            aiBase.setAiType(aiType.aiTaiki);
            aiBase.aiAction = "taiki";
        }
    }
}
