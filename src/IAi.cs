/*
 * Thin wrapper over one enemyAiBase that forwards initialisation, hands out the AI and its
 * distance selector, and changes the current state's sub-state.
 */
using UnityEngine;

public class IAi : MonoBehaviour {

    public enemyAiBase enemyAiBase;

    public void ini() {
        this.enemyAiBase.ini();
    }

    public enemyAiBase getAi() {
        return this.enemyAiBase;
    }

    public selectAiTargetDistance getSelectAiTargetDistance() {

        return enemyAiBase.selectAiTargetDistance;
    }


    public void setAiType(aiType aiType) {
        enemyAiBase.currentStateType.setAiType(aiType);
    }
}
