/*
 * Always runs its one normalAi state, whatever target is passed; setInfo gives that state the
 * character's enemyAiBase and distance object.
 */
using UnityEngine;

public class selectAiState2 : selectAiStateBase
{
    public aiStateBase normalAi;

    public IAiChara iAiChara;

    // Start is called before the first frame update
    void Start()
    {

    }

    public override void setInfo(GameObject obj)
    {
        normalAi.enemyAi = obj.GetComponentInChildren<enemyChara>().enemyAiBase;
        normalAi.selectAiTargetDistance = obj.GetComponentInChildren<enemyChara>().enemyAiBase.selectAiTargetDistance;
    }

    public override aiStateBase exe(GameObject target)
    {
        // ini runs on the first call, or after currentStateType was set to something else from
        // outside.
        if (currentStateType != aiStateType.normal)
        {
            currentStateType = aiStateType.normal;
            normalAi.ini();
        }

        if (currentStateType == aiStateType.normal)
        {
            return normalAi;
        }

        return null;
    }
}
