using UnityEngine;
using UnityEngine.Assertions;
using UnityEngine.AI;

public class ActionGoGoal : ActionBase {
	public GameObject goal;
	public NavMeshPath NavMeshPath;
	const int maxposition = 5;
	Vector3[] positions = new Vector3[maxposition];
	public int moveSpeed;
	public Vector3 direction;
	public modelManager modelManager;

	/// <summary>
	/// 現状はゴールへに向かってみるくらいのもの
	/// </summary>
	public void autoMoveGoal(){
	
		// Within 2 units of the goal the character stops and no path is calculated for this frame.
		if(Vector3.Distance (goal.transform.position,this.transform.position)<2){
			this.iChara.iCharaControl.setSpeed (0);
			return;
		}
	
		NavMeshPath = new NavMeshPath ();
		// The area mask NavMesh.AllAreas allows every navmesh area.
		NavMesh.CalculatePath (this.transform.position,goal.transform.position,NavMesh.AllAreas, NavMeshPath);
		// Only the first five corners are kept; corner 0 is the current position, so corner 1 is
		// the next point to head for; with fewer than two corners it heads straight for the goal.
		Vector3 pos1 = goal.transform.position;
		if(NavMeshPath.GetCornersNonAlloc (positions)>1){
			pos1 = positions [1];
		}

		//向き合わせ
		Vector3 direction2 = pos1 - iChara.transform.position;
		// Height is dropped so the character only turns around the vertical axis.
		direction2 = new Vector3 (direction2.x,0,direction2.z);
		Quaternion q = Quaternion.LookRotation (direction2);  
		// Slerp by deltaTime*20 turns most of the way toward the path within a few frames instead
		// of snapping.
		iChara.transform.rotation = Quaternion.Slerp (iChara.transform.rotation, q, Time.deltaTime * 20);

		// Movement follows the current facing rather than the path direction, so the character
		// curves toward the corner while it turns.
		Vector3 direction1 = iChara.transform.forward;
		direction1 = new Vector3 (direction1.x,0,iChara.transform.forward.z);
		moveExe (direction1.normalized);
	}

	/// <summary>
	/// Plays the run animation when the model has an animatorBase, then sets facing, speed and move
	/// direction together.
	/// </summary>
	public void moveExe(Vector3 direction){
		GameObject model = this.modelManager.modelObj.gameObject;
		if(model != null){
			if(model.GetComponent<animatorBase>())
				model.GetComponent<animatorBase>().aniMove ("run", 0.1f);
		}

		this.iChara.iCharaControl.setCharaDirection (direction, 1f);
		this.iChara.iCharaControl.setSpeed (moveSpeed);
		this.iChara.iCharaControl.setMoveDirection (direction);
		this.direction = direction;
	}
}
