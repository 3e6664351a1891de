/*
 * Decides each call whether the jump action should run, from the jump key state and the jump
 * action's step number and jumping flag, and keeps the answer in exeAction as well as returning
 * it.
 */
using UnityEngine;

public class ActionCheckJump : ActionCheckBase {
	public bool exeAction;
	public IChara iChara;
	keyStateType keyStateType;
	IActionJump iActionJump;
	int jumpBangou;
	bool jumping;

	public override bool checkExe(){
		this.keyStateType = iChara.iInputManager.inputManager.currentInputSetMnager.getInputSetKey("jump").getKeyState();
		iActionJump = iChara.iActionManager.getIActionJump ();
		jumpBangou = iActionJump.getJumpBangou ();
		jumping = iActionJump.getJumping ();

		// Step 0 starts only on a fresh press while grounded. Step 1 continues whenever jumping is
		// set. Steps 2 and 3 continue only with the key state at none, and any other step number
		// stops.
		if(jumpBangou == 0 && this.keyStateType == keyStateType.down && iChara.iCharaControl.getIsGround()){
			return this.exeAction = true;
		}
		if(jumpBangou == 1 && jumping){
			return this.exeAction = true;
		}
		if(jumpBangou == 2 && jumping && this.keyStateType == keyStateType.none){
			return this.exeAction = true;
		}
		if(jumpBangou == 3 && jumping && this.keyStateType == keyStateType.none){
			return this.exeAction = true;
		}
		return this.exeAction = false;
	}
}
