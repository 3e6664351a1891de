/*
 * Base for one AI behaviour state. Subclasses override ini, ai and actionAi; here ai and actionAi
 * both return "a". It counts attackKannkakuTime down each frame and keeps the chosen action as a
 * string.
 */
using UnityEngine;


public class aiStateBase : MonoBehaviour
{
    public aiStateType stateType;
    public aiType aiType;
    public selectAiTargetDistance selectAiTargetDistance;
    public enemyAiBase enemyAi;
    [SerializeField]
    private string AiAction;
    public string aiAction { get => AiAction; set => AiAction = value; }

    public float attackKannkakuTime;
    public aiType iniAiActionType;
    public float attackDis;

    private Vector3 targetPos;
    private Vector3 oneselfPos;
    private Vector3 targetDir;
    private Vector3 forward;

    public virtual void ini()
    {
    }

    public virtual string ai()
    {
        return "a";
    }

    public virtual string actionAi()
    {
        return "a";
    }

    private void Update()
    {
        // Counts down but never below zero; values are also capped at 999.
        attackKannkakuTime = Mathf.Clamp(attackKannkakuTime - Time.deltaTime, 0, 999);
    }

    /// <summary>
    /// Gives the unsigned angle, 0 to 180 degrees, between this object's forward and the flattened
    /// direction to the target. A target straight behind gives 180 and one to the side gives 90.
    /// Forward keeps its height, so a tilted object adds to the angle.
    /// </summary>
    public float targetMaeAngle(GameObject oneself, Transform target)
    {
        targetPos = target.transform.position;
        targetPos.y = 0;
        oneselfPos = oneself.transform.position;
        oneselfPos.y = 0;

        targetDir = targetPos - oneselfPos;

        forward = oneself.transform.forward;

        return Vector3.Angle(targetDir, forward);
    }

    public void setAiType(aiType aiType)
    {
        this.aiType = aiType;
    }

    public virtual void aiTaiki()
    {
        aiAction = "taiki";
    }

    public void aiAttack()
    {
        aiAction = "attack";
    }

    public void setAttackKannkakuTime(float time)
    {
        attackKannkakuTime = time;
    }
}
