/*
 * Runs the player jump as a step machine driven by repeated jump calls: 0 takes off, 1 adds lift
 * while the key is held, 2 waits for ground, and 3 works off landing stiffness before ending the
 * action. Each call first applies arrow-key air steering. In steps 1 and 2 a wall jump check can
 * restart the jump from step 0. setForcedJump arms the next takeoff with jump pad values. The
 * NavMeshAgent is switched off at takeoff and back on by ini.
 */
using UnityEngine;
using UnityEngine.AI;

public class ActionJump_pushing : actionJumpBase {
	/// <summary>
	/// ジャンプの垂直速度
	/// </summary>
	public float verticalSpeed = 0.2f;
	/// <summary>
	/// Vertical speed added on each call while the jump key is held in step 1 and inputTime
	/// remains.
	/// </summary>
	public float pushingSpeed = 0.2f;

	public float tyakutiTime = 1.5f;

	public float tyakutiMove = 5;

	/// <summary>
	/// Seconds of holding jump that can still add lift after takeoff.
	/// </summary>
	public float pushTime =1;
	[SerializeField]
	bool ForceFlg;
	[SerializeField]
	float AddSpeed;

	/// <summary>
	/// Caches the character's charaBase, whose facing is reversed for turn pads and wall jumps.
	/// </summary>
	protected override void Start(){
		base.Start ();
		this.playerChara = this.iChara.charaBase;
	}

	/// <summary>
	/// ジャンプ加速用値をセット
	/// </summary>
	public void setaddVerticalSpeed(float suu){
		// Only a forced takeoff reads this value, and ini or that takeoff clears it to 0.
		this.addVerticalSpeed = suu;
	}

	private float koutyokuMove;
	public float addVerticalSpeed;
	/// <summary>
	/// 硬直時間
	/// </summary>
	public float taikiTime;
	/// <summary>
	/// ジャンプ方向
	/// </summary>
	public Vector3 forward;

	/// <summary>
	/// ジャンプの時間
	/// </summary>
	public float inputTime;
	/// <summary>
	/// 外の影響や動きを打ち消すときに使用
	/// </summary>
	public override void ini(){
		// Clears the step, the jump flag and both pad boosts, and turns the NavMeshAgent back on
		// after takeoff disabled it.
		this.jumping = false;
		this.jumpBangou = 0;
		this.AddSpeed = 0;
		this.addVerticalSpeed = 0;
		if(this.iChara.gameObject.GetComponent<NavMeshAgent>()){
			this.iChara.gameObject.GetComponent<NavMeshAgent>().enabled = true;
		}
	}

	/// <summary>
	/// Optional; when assigned, its check can turn a jump in steps 1 or 2 into a wall jump.
	/// </summary>
	public ActionCheckKabeJump actionCheckKabeJump;
	public bool airMoveFLg;
	charaBase playerChara;

	public bool forceFlg{
		get{return ForceFlg;}
		set{ForceFlg=value;}
	}

	public float addSpeed{
		get{return AddSpeed;}
		set{AddSpeed=value;}
	}

	/// <summary>
	/// Stores launch pad speeds and direction for the next takeoff; they are used and cleared in
	/// state 0 when forceFlg is set.
	/// </summary>
	public override void setForcedJump(GameObject forceJumpObj){
		JumpDai jumpDai = forceJumpObj.GetComponent<JumpDai>();
		this.addSpeed = jumpDai.speed;
		this.addVerticalSpeed = jumpDai.verticleSpeed;
		this.forward = jumpDai.direction;
		forceFlg = true;
	}

	/// <summary>
	/// ジャンプする
	/// </summary>
	/// <returns>アクション終了ならtrue継続ならfalseを返す</returns>
	public override bool jump(){
		// Steering runs on every call, in every step, including takeoff and the landing stiffness.
		airMove ();
		// In the air, a fresh press of the jump key with a wall ahead jumps off the wall.
		if((this.jumpBangou == 1 || this.jumpBangou == 2) && actionCheckKabeJump && actionCheckKabeJump.checkExe()){
			// kabeJump resets to step 0 before calling jump again, so the nested call skips this
			// check and does a fresh takeoff.
			return kabeJump ();
		}
		if(this.jumpBangou == 0){
			this.jumping = true;
			this.jumpBangou = 1;

			if(this.iModelManager.getCurrentModel().GetComponent<animatorBase>()){
				this.iModelManager.getCurrentModel().GetComponent<animatorBase>().jumpUp();
			}

			float speed_,verticalSpeed_;
			// forceFlg is cleared just below, so the local copy decides whether the pad direction
			// replaces the facing.
			bool forced = forceFlg;
			if(forceFlg){
				forceFlg = false;
				speed_ = this.AddSpeed;
				verticalSpeed_ = this.addVerticalSpeed;
				this.AddSpeed = 0;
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
					Debug.Log ("jumpMuki");

					this.GetComponent<jumpMuki>().exe (-this.playerChara.transform.forward);
				}

				JumpDai jumpDai = this.iChara.iGimmickListManager.getBehavior ("jumpDai") as JumpDai;
				if (jumpDai) {
					this.addSpeed = jumpDai.speed;
				}
			}

			// The agent stays off through the whole jump, and ini turns it back on.
			if(this.iChara.gameObject.GetComponent<NavMeshAgent>()){
				this.iChara.gameObject.GetComponent<NavMeshAgent>().enabled = false;
			}

			this.inputTime = pushTime;
		}else if(this.jumpBangou == 1){
			// inputTime counts down from pushTime, so lift is added for at most pushTime seconds;
			// with pushTime 1 and 0.02 s frames that is 50 boosts.
			this.inputTime =Mathf.Clamp (this.inputTime-Time.deltaTime,0,999);
			keyStateType keyStateType = this.iChara.iInputManager.getCurrentInputSetMnager().getInputSetKey("jump").GetComponent<InputKeyState>().keyState;
			if(keyStateType==keyStateType.downing && this.inputTime>0){
				//ここで飛距離を増やす
				this.iChara.iCharaControl.addVerticalSpeed (this.pushingSpeed);
			}

			//Upの時にもチェックないと飛距離取得の為にすぐ次に行く
			if(iChara.iCharaControl.getVerticalSpeed()<=0 && iChara.iCharaControl.getIsGround()==false || iChara.iCharaControl.getIsGround()==true){
				this.jumpBangou = 2;
				if(this.iModelManager.getCurrentModel().GetComponent<animatorBase>()){
					this.iModelManager.getCurrentModel().GetComponent<animatorBase>().jumpDown();
				}
			}
		}else if(this.jumpBangou == 2){
			// Step 2 waits for ground, then starts the stiffness timer and slide speed for step 3.
			if(iChara.iCharaControl.getIsGround()==true){
				this.jumpBangou = 3;

				if(this.iModelManager.getCurrentModel().GetComponent<animatorBase>()){
					this.iModelManager.getCurrentModel().GetComponent<animatorBase>().jumpEnd();
				}

				//プレイヤーホップ値
				this.taikiTime = tyakutiTime;
				this.koutyokuMove = tyakutiMove;

				//ここで移動方向変更
				if(this.GetComponent<jumpMuki>().landingFlg){
					this.GetComponent<jumpMuki>().exe(Vector3.right);
				}
			}
		}else if(this.jumpBangou == 3){
			// The slide speed falls by 5 per second, so from tyakutiMove 5 it stops after 1 s,
			// while the default 1.5 s timer ends the step later.
			this.koutyokuMove = Mathf.Clamp (this.koutyokuMove-Time.deltaTime*5,0,999);
			iChara.iCharaControl.setSpeed (this.koutyokuMove);
			this.taikiTime =Mathf.Clamp (this.taikiTime-Time.deltaTime,0,999);
			if(this.taikiTime<=0){
				this.iChara.iCharaControl.setSpeed(0);
				// Also clears the air speed that airMove has kept setting on every call.
				this.iChara.iCharaControl.setAddSpeed (0);
				this.ini ();
				this.currentActionEnd ();
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Maps the eight arrow directions onto the camera base transform, flattened to the ground
	/// plane. Diagonals are the sum of two axes and are not normalized; with no arrow pressed the
	/// facing is kept and no air speed is added.
	/// </summary>
	public void airMove(){
		currentInputKey currentInputKey = this.iChara.iInputManager.getCurrentInputKey();
		// With no current input the air speed from an earlier call is left as it was.
		if(currentInputKey!=null){
			Transform baseT = this.iChara.iActionManager.actionManager.baseTransform;
			Vector3 moveVelocity = Vector3.zero;
			if(currentInputKey.arrowInputKeyAction == inputKeyActionType.arrow_upLeft){
				moveVelocity = new Vector3 (baseT.forward.x,0,baseT.forward.z);
				moveVelocity += new Vector3(-baseT.right.x,0,-baseT.right.z);
			}else if(currentInputKey.arrowInputKeyAction == inputKeyActionType.arrow_upRight){
				moveVelocity = new Vector3 (baseT.forward.x,0,baseT.forward.z);
				moveVelocity += new Vector3(baseT.right.x,0,baseT.right.z);
			}else if(currentInputKey.arrowInputKeyAction == inputKeyActionType.arrow_downRight){
				moveVelocity = new Vector3 (-baseT.forward.x,0,-baseT.forward.z);
				moveVelocity += new Vector3(baseT.right.x,0,baseT.right.z);
			}else if(currentInputKey.arrowInputKeyAction == inputKeyActionType.arrow_downLeft){
				moveVelocity = new Vector3 (-baseT.forward.x,0,-baseT.forward.z);
				moveVelocity += new Vector3(-baseT.right.x,0,-baseT.right.z);
			}else if(currentInputKey.arrowInputKeyAction == inputKeyActionType.arrow_up){
				moveVelocity = new Vector3 (baseT.forward.x,0,baseT.forward.z);
			}else if(currentInputKey.arrowInputKeyAction == inputKeyActionType.arrow_left){
				moveVelocity = new Vector3 (-baseT.right.x,0,-baseT.right.z);
			}else if(currentInputKey.arrowInputKeyAction == inputKeyActionType.arrow_right){
				moveVelocity = new Vector3 (baseT.right.x,0,baseT.right.z);
			}else if(currentInputKey.arrowInputKeyAction == inputKeyActionType.arrow_down){
				moveVelocity = new Vector3 (-baseT.forward.x,0,-baseT.forward.z);
			}
			// Called even with a zero vector, so the add speed stays at moveSpeed with no
			// direction.
			jumpMove (moveVelocity);
		}
	}
	/// <summary>
	/// Air steering speed passed to setAddSpeed on every jump call.
	/// </summary>
	public float moveSpeed = 4;

	/// <summary>
	/// Facing turns only for a nonzero direction, but the add speed and direction are always
	/// overwritten.
	/// </summary>
	public void jumpMove(Vector3 direction){
		if(direction != Vector3.zero){
			this.iChara.iCharaControl.setCharaDirection (direction, 1f);
		}
		this.iChara.iCharaControl.setAddSpeed (this.moveSpeed);
		this.iChara.iCharaControl.setAddMoveDirection(direction);
	}

	public override void cancel(){
		this.ini ();
	}

	/// <summary>
	/// Resets to step 0, turns to the reverse of the current facing and takes off again within this
	/// same call.
	/// </summary>
	public bool kabeJump(){
		Debug.Log ("壁ジャンプ");
		this.ini ();
		Debug.Log(this.playerChara.transform.forward);
		this.GetComponent<jumpMuki>().exe(-this.playerChara.transform.forward);
		this.jump ();
		return true;
	}
}
