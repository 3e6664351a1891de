/*
 * Base for one character action, holding a playing flag and a check, and passing end-of-action to
 * the character's manager.
 */
using UnityEngine;

public class ActionBase : MonoBehaviour
{
    public IChara iChara;

    /********** 現在の動作中フラグ ***********/
    [SerializeField]
    private bool Playing;
    public bool playing { get { return Playing; } set { Playing = value; } }

    public ActionCheckBase actionCheck;

    public void currentActionEnd()
    {
        iChara.iActionManager.currentActionEnd();
    }
}
