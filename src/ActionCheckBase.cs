/*
 * Default check that always allows execution; subclasses may override checkExe.
 */
using UnityEngine;

public class ActionCheckBase : MonoBehaviour
{
    /************ 被弾処理が可能判定 *********/
    public virtual bool checkExe()
    {
       return true;
    }
}
