/*
 * Front for a character's ActionManagerBase. Each method forwards to it, so callers such as action
 * checks and jump steps reach the other actions' fronts and the lock and end controls through
 * here.
 */
using UnityEngine;

public class IActionManager : MonoBehaviour {
	public ActionManagerBase actionManager;
	public IChara IChara;

	public void ini(){
		this.actionManager.ini ();
	}

	public void action(){
		this.actionManager.action ();
	}

	public IActionMove getIActionMove(){
		return this.actionManager.getIActionMove ();
	}

	public iActionKaihi getIActionKaihi(){
		return this.actionManager.getIActionKaihi ();
	}

	/// <summary>
	/// Writes the manager's rock field directly, unlike the other members, which call methods.
	/// </summary>
	public void setRock(bool onOff){
		this.actionManager.rock =onOff;
	}

	public void setTimeRock(bool onOff, float time){
		this.actionManager.setTimeRock (onOff, time);
	}

	/// <summary>
	/// Called by jump steps when their final step finishes.
	/// </summary>
	public void currentActionEnd(){
		this.actionManager.currentActionEnd ();
	}

	public void setAttacking(bool onOff){
		this.actionManager.setAttacking(onOff);
	}

	// 各アクションのゲットメソッド

	public IActionGoGoal getIActionGoGoal(){
		return this.actionManager.getIActionGoGoal ();
	}

	public IActionDamage getIActionDamage(){
		return this.actionManager.getIActionDamage ();
	}

	public IActionRevival getIActionRevival(){
		return this.actionManager.getIActionRevival ();
	}

	public IActionAttack getIActionAttack(){
		return this.actionManager.getIActionAttack ();
	}

	public IActionJump getIActionJump(){
		return this.actionManager.getIActionJump ();
	}

	public IActionDeath getIActionDeath(){
		return this.actionManager.getIActionDeath ();
	}

	public IActionEscape getIActionEscape(){
		return this.actionManager.getIActionEscape ();
	}
}
