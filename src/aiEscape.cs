/*
 * Escape state: in the aiEscape sub-state it sets the action to "escape", and in any other
 * sub-state it returns aiAction unchanged.
 */
using UnityEngine;

public class aiEscape : aiStateBase
{
    public override void ini()
    {
        setAiType(iniAiActionType);
    }

    public override string actionAi()
    {
        switch (aiType)
        {
            case aiType.aiEscape:
                aiEscape1();
                break;

        }

        return aiAction;
    }

    public void aiEscape1()
    {
        aiAction = "escape";
    }

}
