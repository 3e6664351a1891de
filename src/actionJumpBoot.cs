/*
 * Picks one jump variant from a list of prefabs, using the player mode's saved number when a
 * playerMode is assigned, and copies its jump component onto this object with
 * copySelectComponent2.
 */
using UnityEngine;
using System.Collections.Generic;

public class actionJumpBoot : bootBase {
	/// <summary>
	/// ブーツのバリエーション
	/// </summary>
	public List<GameObject> actinJumpPackageList;

	/// <summary>
	/// どのアクションを登録するかの番号
	/// </summary>
	public int bootBangou;
	public playerMode playerMode;


	/// <summary>
	/// 起動したときに処理するもの
	/// </summary>
	public override void bootStart(){
		//バリエーションを保存しておくためプレイヤーモードからもらう
		if(this.playerMode){
			this.bootBangou = this.playerMode.getActionJumpBootBangou ();
		}

		// bootBangou indexes the list directly; a number outside it makes the List indexer throw
		// ArgumentOutOfRangeException.
		Component actionJump = actinJumpPackageList[bootBangou].GetComponent<actionJumpBase>();
		copySelectComponent2 (actionJump, this.gameObject);
		// After the copy, IActionJump is pointed at whichever actionJumpBase GetComponent finds on
		// this object.
		this.GetComponent<IActionJump>().actionJump = this.GetComponent<actionJumpBase>();
	}
}
