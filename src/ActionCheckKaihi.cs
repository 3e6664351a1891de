/*
 * Decides whether the dodge may start. It refuses while the parent's actionKaihi is already
 * playing, while off the ground, or, with attackPlayingFlg set, while an attack plays; otherwise
 * the dodge key state must match an enabled down or downing mode.
 */
using UnityEngine;

public class actionCheckKaihi : ActionCheckBase {
	public bool exeAction;
	public IChara iChara;
	/// <summary>
	/// キーを押した瞬間にactionつよう
	/// </summary>
	public bool down;
	/// <summary>
	/// こちらはキーを押したままactionを行う用
	/// </summary>
	public bool downing;
	/// <summary>
	/// 攻撃中に確認をするかどうか
	/// </summary>
	public bool attackPlayingFlg;
	bool attackPlaying;
	IActionAttack iActinAttack;

	keyStateType keyStateType;

	public override bool checkExe(){
		// The running dodge is read from the actionKaihi on the parent transform, so this check
		// must sit under that object.
		if(this.transform.parent.GetComponent<actionKaihi>().playing){
			return this.exeAction = false;
		}

		//地面にいないときはだめ
		if(!iChara.iCharaControl.getIsGround()){
			return this.exeAction = false;
		}

		attackPlaying = false;
		if(attackPlayingFlg){
			iActinAttack = iChara.iActionManager.getIActionAttack ();
			if (iActinAttack) {
				attackPlaying = iActinAttack.getPlaying ();
			}
		}

		this.keyStateType = iChara.iInputManager.getCurrentInputKey ().kaihiInputKeyState;
		if (!attackPlaying) {
			// && binds tighter than ||, so each flag is paired only with its own key state.
			if (down && this.keyStateType == keyStateType.down || downing && this.keyStateType == keyStateType.downing) {
				return this.exeAction = true;
			}
		}
		return this.exeAction = false;
	}

}
