/*
 * Base movement step that aiBattle.aiMove runs each tick; this version does nothing.
 */
using UnityEngine;

public class aiMoveExeBase : MonoBehaviour {

    public virtual void exe(aiBattle aiBase) { 
    }
}
