/*
 * Passes goal-seeking movement requests on to the assigned ActionGoGoal.
 */
using UnityEngine;

public class IActionGoGoal : MonoBehaviour {
	public ActionGoGoal actionGoGoal;
	public void autoMoveGoal(){
		this.actionGoGoal.autoMoveGoal ();
	}
}
