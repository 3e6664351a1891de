/*
 * Allows a wall jump only while airborne, on the frame the jump key goes down, and when a ray from
 * this object finds a collider on layerMask within one unit ahead; the result is also kept in
 * exeAction.
 */
using UnityEngine;

public class ActionCheckKabeJump : ActionCheckBase {
	public bool exeAction;
	public IChara iChara;
	public keyStateType actionState;
	public IActionJump iActionJump;
	public KabeJump kabeJump;
	public int jumpBangou;
	public bool jumping;
	public LayerMask layerMask;

	public override bool checkExe(){
		//地面にいるときはだめ
		if(iChara.iCharaControl.getIsGround()){
			return this.exeAction = false;
		}

		keyStateType keyState = this.iChara.iInputManager.getCurrentInputSetMnager().getInputSetKey("jump").GetComponent<InputKeyState>().keyState;
		if(keyState != keyStateType.down){
			return this.exeAction = false;
		}

		if(!rayCheck ()){
			return this.exeAction = false;
		}
		return this.exeAction = true;
	}

	/// <summary>
	/// 前方に壁があるかどうか
	/// </summary>
	public bool rayCheck(){
		// Origin and direction come from this component's own transform, so its placement and
		// facing decide what counts as ahead.
		Ray ray = new Ray (this.transform.position, this.transform.forward);
		if(Physics.Raycast (ray, 1f, layerMask)){
			return true;
		}
		return false;
	}
}
