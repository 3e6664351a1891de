/*
 * Per-frame enemy driver. It starts battle music while the AI is in a battle state. When the enemy
 * has a target and is not dead, damaged or jumping, it turns toward the next NavMesh corner on the
 * path to the target, or straight at the target; without a target it ends any attack.
 */
using UnityEngine;

public class enemyCont : MonoBehaviour
{
    public IAiChara iAiChara;
    public float rotateSpeed = 10f;
    public bool targetRotation;
    const int maxposition = 5; 
    public UnityEngine.AI.NavMeshPath NavMeshPath;
     IActionJump actionJumpI;
     IActionAttack actionAttackI;
     Vector3 pos;
     Vector3[] positions = new Vector3[maxposition];

    /// <summary>
    /// Caches the attack and jump interfaces once and creates the path object that every frame
    /// reuses.
    /// </summary>
    void Start()
    {
        actionAttackI = iAiChara.iActionManager.getIActionAttack();
        actionJumpI = iAiChara.iActionManager.getIActionJump();
        NavMeshPath = new UnityEngine.AI.NavMeshPath();
    }
    void Update()
    {
        // The music call runs before the death and damage checks, so it still fires for a dead or
        // damaged enemy in a battle state.
        if(iAiChara.IAi.getAi().currentStateType &&
           iAiChara.IAi.getAi().currentStateType.stateType == aiStateType.battle)
            iAiChara.iModelManager.battleBgmPlay();

        if (iAiChara.getEnemyChara().deathFlg) return;

        if (iAiChara.getEnemyChara().damageFlg) return;

        if (iAiChara.IAi.getAi().target)
        {
            if (!iAiChara.getEnemyChara().damageFlg)
            {
                // The jump interface may be absent; when it is present, turning is suspended for
                // the whole jump.
                if(actionJumpI)
                if (actionJumpI.actionJump.jumping) return;

                if (iAiChara.GetComponent<UnityEngine.AI.NavMeshAgent>() && iAiChara.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled) {

                    UnityEngine.AI.NavMesh.CalculatePath(transform.position, iAiChara.IAi.getAi().target.transform.position, UnityEngine.AI.NavMesh.AllAreas, NavMeshPath);
                    // At most maxposition corners are copied into the reused array; corner 0 is
                    // the start, so corner 1 is the next waypoint.
                    // With fewer than two corners the enemy turns straight to the target.
                    if (NavMeshPath.GetCornersNonAlloc(positions) > 1)
                        pos = positions[1];
                    else
                        pos = iAiChara.IAi.getAi().target.transform.position;
                }
                else
                    pos = iAiChara.IAi.getAi().target.transform.position;
                
                // The turn value is scaled by frame time, so each frame passes less at higher
                // frame rates: a rotateSpeed of 10 at 60 frames a second passes about 0.167.
                if (targetRotation)
                iAiChara.iCharaControl.setCharaDirection((pos - transform.position).normalized, rotateSpeed * Time.deltaTime);
            }
        }
        else
        {
            if(actionAttackI)
            actionAttackI.actionAttack.attackEnd();
        }
    }
}
