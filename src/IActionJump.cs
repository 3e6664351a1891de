using UnityEngine;

public class IActionJump : iActionBase {
	/// <summary>
	/// プレイヤのジャンプアクション
	/// </summary>
	public actionJumpBase actionJump;
	/// <summary>
	/// ジャンプブーツ
	/// </summary>
	public actionJumpBoot actionJumpBoot;

	/// <summary>
	/// ジャンプパターンの番号を返す
	/// </summary>
	public int getJumpBangou(){
		return this.actionJump.jumpBangou;
	}

	/// <summary>
	/// ジャンプアクションを行っているかどうかを返す
	/// </summary>
	public bool getJumping(){
		return this.actionJump.jumping;
	}

	/// <summary>
	/// 中身の初期化
	/// </summary>
	public void ini(){
		this.actionJump.ini ();
	}

	/// <summary>
	/// ジャンプアクションを行う
	/// </summary>
	/// <returns>アクションが終了したかどうかを返す。</returns>
	public bool jump(){
		return this.actionJump.jump ();
	}

	/// <summary>
	/// No start check is run while no jump variant is assigned.
	/// </summary>
	public override bool checkExe(){
		return checkExe1 (this.actionJump.actionCheck);
	}

	/// <summary>
	/// ブートスタート処理を行うメソッド
	/// </summary>
	public void bootStart(){
		if(this.actionJumpBoot){
			this.actionJumpBoot.bootStart ();
		}
	}
}
