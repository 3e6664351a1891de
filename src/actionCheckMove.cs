/*
 * checkExe reports, and stores in exeAction, whether the character's input manager sees an arrow
 * key held.
 */
using UnityEngine;

[System.Serializable]
public class ActionCheckMove:ActionCheckBase
{
	public bool exeAction;
	public IChara iChara;
	public bool attackPlayingFlg;
	bool arrowOnOff;


	public override bool checkExe ()
	{
		arrowOnOff = iChara.iInputManager.checkArrowKeyOnOff ();
		if (arrowOnOff) {
			exeAction = true;
		} else {
			exeAction = false;
		}

		return exeAction;
	}
}
