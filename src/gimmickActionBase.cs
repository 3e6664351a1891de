/*
 * Base for actions that gimmickButtonParts runs; playing true holds the chain on that action, and
 * all three hooks do nothing by default.
 */
using UnityEngine;

public class gimmickActionBase : MonoBehaviour
{
    public bool playing;


    public virtual void onButton()
    {

    }

    public virtual void autoAction()
    {

    }

    public virtual void endAction()
    {

    }
}
