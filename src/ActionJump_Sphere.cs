/*
 * Runs a jump as a step machine driven by repeated jump calls: 0 takes off, 1 sorts rising from
 * falling, 2 adds lift while the key is held, 3 waits for ground, and 4 slides to a stop before
 * ending the action. setForcedJump arms the next takeoff with jump pad values, and ini or cancel
 * returns to step 0 at any time.
 */
using UnityEngine;
using UnityEngine.AI;

public class ActionJump_Sphere : actionJumpBase {
	public float verticalSpeed = 0.2f;
	public float pushingSpeed = 0.2f;

	/// <summary>
	/// Seconds of landing stiffness spent in step 4 before the action ends.
	/// </summary>
	public float tyakutiTime = 1.5f;

	/// <summary>
	/// Ground speed at landing, which then drops by 5 per second during step 4.
	/// </summary>
	public float tyakutiMove = 5;

	public float pushTime =1;
	public bool forceFlg;
	[SerializeField]
	float AddSpped;
	private float koutyokuMove;
	[SerializeField]
	float AddVerticalSpeed;
	public float taikiTime;
	public Vector3 forward;
	public float inputTime;
	charaBase playerChara;

	public float addSpeed{
		get{return AddSpped;}
		set{AddSpped=value;}
	}
	public float addVerticalSpeed{
		get{return AddVerticalSpeed;}
		set{AddVerticalSpeed=value;}
	}

	protected override void Start(){
		base.Start ();
		this.playerChara = this.iChara.charaBase;
	}

	public override void ini(){
		Debug.Log ("jumpInfo");
		this.jumping = false;
		this.jumpBangou = 0;
	}

	/// <summary>
	/// Stores the pad's speeds and direction for the next takeoff, where forceFlg makes step 0 use
	/// and clear them.
	/// </summary>
	public override void setForcedJump(GameObject forceJumpObj){
		JumpDai jumpDai = forceJumpObj.GetComponent<JumpDai>();
		this.addSpeed = jumpDai.speed;
		this.addVerticalSpeed = jumpDai.verticleSpeed;
		this.forward = jumpDai.direction;
		forceFlg = true;
	}

	/// <summary>
	/// Returns true only on the call that finishes step 4; every other call returns false.
	/// </summary>
	public override bool jump(){
		if(this.jumpBangou == 0){
			this.jumping = true;
			this.jumpBangou = 1;

			float speed_,verticalSpeed_;
			// forceFlg is cleared just below, so the local copy decides later in this step whether
			// the pad direction is applied.
			bool forced = forceFlg;
			if(forceFlg){
				Debug.Log ("forceJump");
				forceFlg = false;
				speed_ = this.AddSpped;
				verticalSpeed_ = this.AddVerticalSpeed;
				this.AddSpped = 0;
				this.addVerticalSpeed = 0;
			}else{
				speed_ = this.speed;
				verticalSpeed_ = this.verticalSpeed;
			}
			iChara.iCharaControl.setJumpInfo (speed_,verticalSpeed_);
			// setJumpInfo jumps along the facing; a jump pad's direction and a turn pad's turn
			// below replace it.
			if(forced){
				this.iChara.iCharaControl.setMoveDirection (this.forward);
			}

			// With gimmicks touching the character, a turn pad reverses the facing and a jump
			// pad's speed is stored in addSpeed, which only a later forced takeoff reads.
			if(this.iChara.iGimmickListManager.getGimmickList().Count>0){
				TurnDai turnDai = this.iChara.iGimmickListManager.getBehavior ("turnDai") as TurnDai;
				if (turnDai) {
					this.GetComponent<jumpMuki>().exe (-this.playerChara.transform.forward);
				}

				JumpDai jumpDai = this.iChara.iGimmickListManager.getBehavior ("jumpDai") as JumpDai;
				if (jumpDai) {
					this.addSpeed = jumpDai.speed;
				}
			}

			this.inputTime = pushTime;
		}else if(this.jumpBangou == 1){
			// Step 1 goes to 2 when airborne and rising, or to 3 when grounded and falling;
			// otherwise it stays at 1 for the next call.
			if(this.iChara.iCharaControl.getIsGround()==false && iChara.iCharaControl.getVerticalSpeed()>0){
				this.jumpBangou = 2;
			}else if(this.iChara.iCharaControl.getIsGround()==true && iChara.iCharaControl.getVerticalSpeed()<0){
				this.jumpBangou = 3;
			}
		}else if(this.jumpBangou == 2){
			Debug.Log("上昇");
			// inputTime counts down from pushTime, so holding jump adds pushingSpeed on each call
			// for at most pushTime seconds; with pushTime 1 and 0.02 s frames that is 50 boosts.
			this.inputTime =Mathf.Clamp (this.inputTime-Time.deltaTime,0,999);
			iInputKey iInputKey = this.iChara.iInputManager.getCurrentInputSetMnager ().getInputSetKey("jump");
			if(iInputKey.getKeyState()==keyStateType.downing && this.inputTime>0){
				iChara.iCharaControl.addVerticalSpeed (this.pushingSpeed);
			}

			Debug.Log (this.iChara.GetComponent<Rigidbody>().velocity);

			// Lift ends once vertical speed turns negative, even if the key is still held.
			if(iChara.iCharaControl.getVerticalSpeed()<0){
				this.jumpBangou = 3;
				Debug.Log ("下降");
			}

		}else if(this.jumpBangou == 3){
			if(iChara.iCharaControl.getIsGround()==true){
				Debug.Log ("着地");
				this.jumpBangou = 4;

				if(this.iModelManager.getCurrentModel().GetComponent<animatorBase>()){
					this.iModelManager.getCurrentModel().GetComponent<animatorBase>().jumpEnd();
				}

				// Landing loads the stiffness timer and the slide speed used by step 4.
				this.taikiTime = tyakutiTime;;
				this.koutyokuMove = tyakutiMove;;
			}
		}else if(this.jumpBangou == 4){
			// The slide speed falls by 5 per second: from tyakutiMove 5 it reaches 0 after 1 s,
			// while the default 1.5 s timer ends the step half a second later.
			this.koutyokuMove = Mathf.Clamp (this.koutyokuMove-Time.deltaTime*5,0,999);
			iChara.iCharaControl.setSpeed (this.koutyokuMove);
			this.taikiTime =Mathf.Clamp (this.taikiTime-Time.deltaTime,0,999);
			if(this.taikiTime<=0){
				this.iChara.iCharaControl.setSpeed(0);
				this.ini ();
				this.currentActionEnd ();
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// ジャンプ中断
	/// </summary>
	public override void cancel(){
		this.ini ();
	}
}
