using UnityEngine;

/// <summary>
/// Shared state for every jump style; jumpBangou 0 means idle and ready to take off.
/// </summary>
public class actionJumpBase : ActionBase {
	[SerializeField]
	private bool Jumping;
	/// <summary>
	/// ジャンプパターンの番号
	/// </summary>
	public int jumpBangou;
	/// <summary>
	/// ジャンプの速度
	/// </summary>
	public float speed = 2;

	public bool jumping{
		get{return Jumping;}
		set{Jumping = value;}
	}

	protected IModelManager iModelManager;

	public virtual void ini(){
	}

	/// <summary>
	/// アクション起動
	/// </summary>
	public virtual bool jump(){
		return true;
	}

	/// <summary>
	/// アクション実行を中断する
	/// </summary>
	public virtual void cancel(){
	}

	/// <summary>
	/// 強制ジャンプ
	/// </summary>
	public virtual void setForcedJump(GameObject forceJumpObj){

	}

	/// <summary>
	/// Reads iChara when Start runs, so it must already be assigned by then.
	/// </summary>
	protected virtual void Start(){
		this.iModelManager = this.iChara.iModelManager;
	}
}
