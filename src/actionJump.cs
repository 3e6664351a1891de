/*
 * Runs a simple jump as a step machine driven by repeated jump calls: 0 takes off along this
 * object's forward with the NavMeshAgent off, 1 waits for the peak, 2 waits for ground, and 3
 * slides to a stop. It then resets, releases the action manager's rock and turns the agent back
 * on, returning true.
 */
using UnityEngine;
using UnityEngine.AI;

public class actionJump : actionJumpBase {
	/// <summary>
	/// ジャンプの垂直速度
	/// </summary>
	public float setVerticalSpeed = 0.2f;
	private float koutyokuMove;
	/// <summary>
	/// 硬直時間
	/// </summary>
	public float taikiTime;

	/// <summary>
	/// 外の影響や動きを打ち消すときに使用
	/// </summary>
	public override void ini(){
		this.jumping = false;
		this.jumpBangou = 0;
	}

	/// <summary>
	/// ジャンプする
	/// </summary>
	/// <returns>アクション終了ならtrue継続ならfalseを返す</returns>
	public override bool jump(){
		if(this.jumpBangou == 0){
			this.jumping = true;
			this.jumpBangou = 1;

			if(this.iModelManager.getCurrentModel().GetComponent<animatorBase>()){
				this.iModelManager.getCurrentModel().GetComponent<animatorBase>().jumpUp();
			}

			// Takeoff uses the inherited speed and setVerticalSpeed.
			iChara.iCharaControl.setJumpInfo (this.speed,this.setVerticalSpeed);

			//カクカク動いてしまうの防止のためにナビゲーションをオフにしていたのオフにしていた
			if(this.iChara.gameObject.GetComponent<NavMeshAgent>()){
				this.iChara.gameObject.GetComponent<NavMeshAgent>().enabled = false;
			}

			// Forward speed comes from setAddSpeed with the same speed value and this object's
			// facing at takeoff.
			jumpMove (this.transform.forward);
		}else if(this.jumpBangou == 1){
			// Step 1 ends once vertical speed is no longer positive.
			if(iChara.iCharaControl.getVerticalSpeed()<=0){
				this.jumpBangou = 2;
				if(this.iModelManager.getCurrentModel().GetComponent<animatorBase>()){
					this.iModelManager.getCurrentModel().GetComponent<animatorBase>().jumpDown();
				}
			}
		}else if(this.jumpBangou == 2){
			if(iChara.iCharaControl.getIsGround()){
				this.jumpBangou = 3;

				if(this.iModelManager.getCurrentModel().GetComponent<animatorBase>()){
					this.iModelManager.getCurrentModel().GetComponent<animatorBase>().jumpEnd();
				}
				// Fixed landing values: the slide speed of 5 falls by 5 per second and reaches 0
				// after 1 s, while the step ends after 1.5 s.
				this.taikiTime = 1.5f;
				this.koutyokuMove = 5;
				// Clears the forward speed added at takeoff, so only the step 3 slide speed moves
				// the character.
				this.iChara.iCharaControl.setAddSpeed(0);
			}
		}else if(this.jumpBangou == 3){
			this.koutyokuMove = Mathf.Clamp (this.koutyokuMove-Time.deltaTime*5,0,999);
			iChara.iCharaControl.setSpeed (this.koutyokuMove);
			this.taikiTime =Mathf.Clamp (this.taikiTime-Time.deltaTime,0,999);
			if(this.taikiTime<=0){
				this.ini ();
				// Ends through setRock rather than currentActionEnd.
				this.iChara.iActionManager.setRock (false);
				if(this.iChara.gameObject.GetComponent<NavMeshAgent>()){
					this.iChara.gameObject.GetComponent<NavMeshAgent>().enabled = true;
				}
				return true;
			}
		}
		return false;
	}

	public void jumpMove(Vector3 direction){
		iChara.iCharaControl.setAddSpeed (this.speed);
		iChara.iCharaControl.setAddMoveDirection(direction);
	}
}
