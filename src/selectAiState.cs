/*
 * Chooses which of three AI states a character runs each time exe gets a target: normal, battle or
 * escape. setInfo must run first. It finds the character's IAiChara, escape timer and enemyAiBase
 * under the given object, and gives each state that enemyAiBase and its distance object. The
 * choice is kept in currentStateType, and a state's ini runs only when it is newly entered, so
 * calling exe every frame with the same kind of target does not reset it.
 */
using UnityEngine;

public class selectAiState : selectAiStateBase
{
    public escapeStartTime escapeStartTime;
    public normalAi normalAi;
    public aiBattle battleAi;
    public aiEscape escapeAi;

    public IAiChara iAiChara;

    // Start is called before the first frame update
    void Start()
    {

    }

    public override void setInfo(GameObject obj)
    {
        iAiChara = obj.GetComponentInChildren<IAiChara>();
        escapeStartTime = obj.GetComponentInChildren<escapeStartTime>();
        if (normalAi)
        {
            normalAi.enemyAi = obj.GetComponentInChildren<enemyChara>().enemyAiBase; 
        }
        battleAi.enemyAi = obj.GetComponentInChildren<enemyChara>().enemyAiBase;
        escapeAi.enemyAi = obj.GetComponentInChildren<enemyChara>().enemyAiBase;

        // All three states get the same selectAiTargetDistance object, the one enemyAiBase holds.
        normalAi.selectAiTargetDistance = obj.GetComponentInChildren<enemyChara>().enemyAiBase.selectAiTargetDistance;
        battleAi.selectAiTargetDistance = obj.GetComponentInChildren<enemyChara>().enemyAiBase.selectAiTargetDistance;
        escapeAi.selectAiTargetDistance = obj.GetComponentInChildren<enemyChara>().enemyAiBase.selectAiTargetDistance;
    }

    public override aiStateBase exe(GameObject target)
    {
        // Having no target always forces roaming, whatever the escape timer says; like the other
        // states, roaming starts afresh when it is entered.
        if (target == null)
        {
            if (currentStateType != aiStateType.normal)
            {
                currentStateType = aiStateType.normal;
                normalAi.ini();
            }
        }
        else
        {
            // Any target starts the escape countdown; play only sets a flag, so calling it every
            // frame does not restart the time.
            escapeStartTime.play();

            // Once the timer has run out, escape wins over battle and normal, whatever the target
            // is.
            if (escapeStartTime.escapeStart)
            {
                if (currentStateType != aiStateType.escape)
                {
                    currentStateType = aiStateType.escape;
                    escapeAi.ini();
                }
            }
            else
            {
                // For example, in battle a resource target arriving before the timer ends switches
                // to normal and runs normalAi.ini once. Later calls with the same resource return
                // normalAi without ini. A target on neither layer leaves the state unchanged.
                if (target.layer == LayerMask.NameToLayer("chara"))
                {
                    if (currentStateType != aiStateType.battle)
                    {
                        currentStateType = aiStateType.battle;
                        battleAi.ini();
                    }
                }
                else if (target.layer == LayerMask.NameToLayer("resource"))
                {
                    if (currentStateType != aiStateType.normal)
                    {
                        currentStateType = aiStateType.normal;
                        normalAi.ini();
                    }
                }
            }
        }

        // A currentStateType other than these three gives null.
        if (currentStateType == aiStateType.normal)
        {
            return normalAi;
        }
        else if (currentStateType == aiStateType.battle)
        {
            return battleAi;
        }
        else if (currentStateType == aiStateType.escape)
        {
            return escapeAi;
        }

        return null;
    }
}
