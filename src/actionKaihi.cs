/*
 * Runs a sideways dodge as a step machine driven by repeated kaihiRight or kaihiLeft calls: 0 sets
 * up and starts invincibility, 1 accelerates sideways for inputKaihiaTime, and 2 slows down until
 * its timer or the speed runs out. The call that finishes returns true after ini clears the added
 * movement.
 */
using UnityEngine;

public class actionKaihi : MonoBehaviour {
	/// <summary>
	/// 現在アクションを行っているかどうか
	/// </summary>
	public bool playing;
	public kaihiType kaihiType;
	/// <summary>
	/// 回避直後の速度
	/// </summary>
	public float inputSpeed;
	/// <summary>
	/// 回避中の速度
	/// </summary>
	public float speed;
	/// <summary>
	/// 回避中の加速量
	/// </summary>
	public float speed1;
	/// <summary>
	/// 停止動作の減速量
	/// </summary>
	public float speed2;
	/// <summary>
	/// 回避動作
	/// </summary>
	public float inputKaihiaTime;
	/// <summary>
	/// 回避停止動作
	/// </summary>
	public float inputKaihiaTime2;
	/// <summary>
	/// 回避中計測用
	/// </summary>
	public float kaihiTime;
	public Vector3 kaihiDirection;
	public ActionCheckBase actionCheck;
	/// <summary>
	/// どのstepで動いているか
	/// </summary>
	public int kaihiBangou;

	public IChara iChara;
	public Transform baseTransform;
	public muteki muteki;

	/// <summary>
	/// With a camera manager, dodges are measured from the 3D camera; otherwise baseTransform keeps
	/// its inspector value.
	/// </summary>
	void Start(){
		ICameraManager iCameraManager = this.iChara.getICameraManager ();
		if(iCameraManager){
			this.baseTransform = iCameraManager.get3dCamera ().transform;
		}
	}

	public bool kaihiRight(){
		this.kaihiType = kaihiType.right;
		return kaihi ();
	}

	public bool kaihiLeft(){
		this.kaihiType = kaihiType.left;
		return kaihi ();
	}


	/// <summary>
	/// 回避を行う
	/// </summary>
	bool kaihi(){
		// Step 0 faces the camera's forward, clears normal movement and picks the flattened camera
		// right or left as the dodge direction.
		if(this.kaihiBangou == 0){
			//値を登録
			this.playing = true;
			this.speed = inputSpeed;
			this.kaihiTime = inputKaihiaTime;
			//プレイヤの向きを初期化
			iChara.iCharaControl.setCharaDirection (this.baseTransform.transform.forward,1f);
			iChara.iCharaControl.setMoveDirection (Vector3.zero);
			//入力スピードを0に戻す
			iChara.iCharaControl.setSpeed (0);

			//回避方向を調整
			if(this.kaihiType == kaihiType.left){
				this.kaihiDirection = new Vector3 (-this.baseTransform.transform.right.x,0,-this.baseTransform.transform.right.z);
			}else{
				this.kaihiDirection = new Vector3 (this.baseTransform.transform.right.x,0,this.baseTransform.transform.right.z);
			}

			//アニメーション再生
			modelInfo modelInfo = iChara.iModelManager.modelManager.modelObj;
			// Animation index 0 plays for a right dodge and 1 for a left dodge.
			if(this.kaihiType == kaihiType.right){
				modelInfo.GetComponent<animatorBase>().aniKaihi (0);
			}else{
				modelInfo.GetComponent<animatorBase>().aniKaihi (1);
			}

			this.kaihiBangou = 1;
			this.muteki.setMutekiTime ();
		}
		//上昇
		else if(this.kaihiBangou == 1){
			// Speed grows by speed1 per second: inputSpeed 3 with speed1 10 reaches 8 after 0.5 s.
			this.speed+=Time.deltaTime*this.speed1;

			this.iChara.iCharaControl.setAddSpeed (speed);
			this.iChara.iCharaControl.setAddMoveDirection (this.kaihiDirection);

			kaihiTime-=Time.deltaTime;
			// The same timer field is reloaded with inputKaihiaTime2 for the slowdown step.
			if(kaihiTime<=0){
				kaihiTime = inputKaihiaTime2;
				this.kaihiBangou = 2;
			}
		}
		//下降
		else if(this.kaihiBangou == 2){
			kaihiTime-=Time.deltaTime;
			// The slowdown stops at 0, and the check ends the dodge on the next frame.
			if(this.kaihiTime<=0 || this.speed<=0){
				this.ini ();
				return true;
			}

			// Slowdown lowers speed by speed2 per second, clamped at 0.
			this.speed=Mathf.Clamp(this.speed-Time.deltaTime*this.speed2,0,999);
			this.iChara.iCharaControl.setAddSpeed (speed);
		}

		return false;
	}

	/// <summary>
	/// Clears the added dodge movement and returns to step 0, so the next call starts a new dodge.
	/// </summary>
	public void ini(){
		iChara.iCharaControl.setAddMoveDirection (Vector3.zero);
		iChara.iCharaControl.setAddSpeed (0);

		this.kaihiBangou = 0;

		this.playing = false;
	}
}
