using UnityEngine;

/// <summary>
/// Thin front that forwards each call to the assigned ActionManagerBase.
/// </summary>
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

	public void setRock(bool onOff){
		this.actionManager.rock =onOff;
	}

	public void setTimeRock(bool onOff, float time){
		// The lock is always turned on here; onOff is not passed on.
		this.actionManager.setTimeRock (true, time);
	}

	public void currentActionEnd(){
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

	/// <summary>
	/// The escape action is not provided, so callers always get null.
	/// </summary>
	public IActionEscape getIActionEscape(){
		return null;
	}
}
