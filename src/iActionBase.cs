/*
 * Base for action fronts: checkExe answers false unless overridden, and checkExe1 runs a check
 * only when one is assigned.
 */
using UnityEngine;

public class iActionBase:MonoBehaviour {
	public virtual bool checkExe(){
		return false;
	}

	protected bool checkExe1(ActionCheckBase ActionCheckBase){
		return ActionCheckBase && ActionCheckBase.checkExe ();
	}
}
