/*
 * Front for the dodge: its check runs through actionKaihi's actionCheck, and playing state and
 * left or right dodge calls go straight to actionKaihi.
 */
using UnityEngine;

public class iActionKaihi : iActionBase {
	public actionKaihi actionKaihi;

	public override bool checkExe(){
		return checkExe1(this.actionKaihi.actionCheck);
	}

	public bool getPlaying(){
		return this.actionKaihi.playing;
	}

	public bool kaihiRight(){
		return this.actionKaihi.kaihiRight ();
	}

	public bool kaihiLeft(){
		return this.actionKaihi.kaihiLeft ();
	}
}
