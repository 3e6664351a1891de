/*
 * Decides when an AI should jump at its target: only when it is farther than notJumpDistance and
 * not already jumping, and then at most once per inputTime countdown, gated by a random roll.
 */
using UnityEngine;

public class aiJump : MonoBehaviour {
    public bool jumping;
    float time;
    public float inputTime;
    public float targetDistance;
    public float notJumpDistance = 7;

    public void Awake()
    {
        time = inputTime;
    }



    /// <summary>
    /// The countdown only runs while the distance and jumping checks pass; when it reaches zero it
    /// restarts, and the roll of 0 to 100 must exceed 30, which 70 of the 101 values do.
    /// </summary>
    public bool checkAiJump(aiBattle aiBattle) {
        targetDistance = (gameObject.transform.position - aiBattle.enemyAi.target.transform.position).magnitude;
        if (targetDistance < notJumpDistance)
        {
            return false;
        }
        if (jumping)
        {
            return false;
        }
        else
        {
            time = Mathf.Clamp(time - Time.deltaTime, 0, 999);
            if (time <= 0)
            {
                time = inputTime;
                if (Random.Range(0, 101) > 30)
                {
                    return true;
                }
            }
        }
        return false;
    }
}
