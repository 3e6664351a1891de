/*
 * Battle state whose actionAi dispatches on the current sub-state to a handler that writes
 * aiAction. Moving and waiting are delegated to pluggable aiMoveExeBase and aiTaikiBase
 * components, which receive this state and may switch its sub-state.
 */
using UnityEngine;

public class aiBattle : aiStateBase {
    public selectAiState selectAiState;
    public fightType fightType;
    public aiMoveExeBase aiMoveExeBase;
    public aiTaikiBase aiTaikiExe;

    /// <summary>
    /// Returns aiAction as the handler left it, so a handler that writes nothing repeats the
    /// previous action.
    /// </summary>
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
            case aiType.aiAttack:
                aiAttack();
                break;

        }

        return aiAction;
    }

    /// <summary>
    /// Resets the sub-state to its configured starting value.
    /// </summary>
    public override void ini() {
        setAiType(iniAiActionType);
    }

    public void aiMove()
    {
        aiMoveExeBase.exe(this);
    }


    public override void aiTaiki()
    {
        aiTaikiExe.exe(this);
    }

    public void aiJump()
    {
        aiAction = "jump";
    }


    public void aiKaihi()
    {
    
    }

    public void aiAttackZyunbi()
    {
    
    }


    public void aiHaikai()
    {
    }


    public void setFightType(fightType fightType)
    {
        this.fightType = fightType;
    }



}
