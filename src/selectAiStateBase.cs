/*
 * Base for AI state selectors. It holds the current state type; setInfo does nothing and exe
 * returns a new aiStateBase.
 */
using UnityEngine;

public class selectAiStateBase : MonoBehaviour
{
    public aiStateType currentStateType;

    public virtual void setInfo(GameObject gameObject){}

    public virtual aiStateBase exe(GameObject target)
    {
        return new aiStateBase();
    }
}
