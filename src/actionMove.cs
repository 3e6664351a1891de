/*
 * Turns directional input into a movement direction on the horizontal plane relative to
 * baseTransform. moveExe hands that direction and moveSpeed to the character controller and picks
 * the run or fall animation. Start must run before any move, since it caches baseTransform and,
 * through the base class, moveSpeed. Each direction method zeroes the y of forward and right and
 * then normalizes, so straight and diagonal moves have the same length. The turn methods also
 * rotate the character before moving forward, and taiki sets speed to zero and plays the base
 * animation.
 */
using UnityEngine;

public class actionMove : actionMoveBase
{

	public Vector3 movement;
	Transform baseTransform;
	modelInfo modelInfo;

	Vector3 direction;

	Vector3 right1;
	Vector3 left1;

	Quaternion rotation;
	/// <summary>
	/// naname divides only the sideways part in upLeft and upRight: with 1 the move is at 45
	/// degrees, with 2 forward plus half of right is about 26.6 degrees from forward.
	/// </summary>
	public int naname = 1;


	public override void Start ()
	{
		base.Start ();
		baseTransform = iChara.iActionManager.actionManager.baseTransform;
	}


	public override bool upLeft ()
	{
		direction = new Vector3 (baseTransform.forward.x, 0, baseTransform.forward.z);
		direction += new Vector3 (-baseTransform.right.x, 0, -baseTransform.right.z) / naname;

		// Example: forward (0,0,1) plus right (1,0,0) sums to (1,0,1), of length about 1.41, and
		// normalizing gives about (0.71,0,0.71).
		moveExe (direction.normalized);
		return true;
	}

	public override bool upRight ()
	{
		direction = new Vector3 (baseTransform.forward.x, 0, baseTransform.forward.z);
		direction += new Vector3 (baseTransform.right.x, 0, baseTransform.right.z) / naname;

		moveExe (direction.normalized);
		return true;
	}

	public override bool downRight ()
	{
		// The down diagonals add the full sideways vector and ignore naname, so they stay at 45
		// degrees.
		direction = new Vector3 (-baseTransform.forward.x, 0, -baseTransform.forward.z);
		direction += new Vector3 (baseTransform.right.x, 0, baseTransform.right.z);
		moveExe (direction.normalized);
		return true;
	}

	public override bool downLeft ()
	{
		direction = new Vector3 (-baseTransform.forward.x, 0, -baseTransform.forward.z);
		direction += new Vector3 (-baseTransform.right.x, 0, -baseTransform.right.z);
		moveExe (direction.normalized);
		return true;
	}


	public override bool up ()
	{
		direction = new Vector3 (baseTransform.forward.x, 0, baseTransform.forward.z);
		moveExe (direction.normalized);

		return true;
	}

	public override bool left ()
	{
		direction = new Vector3 (-baseTransform.right.x, 0, -baseTransform.right.z);
		moveExe (direction.normalized);

		return true;
	}

	public override bool right ()
	{
		direction = new Vector3 (baseTransform.right.x, 0, baseTransform.right.z);
		moveExe (direction.normalized);

		return true;
	}

	public override bool down ()
	{
		direction = new Vector3 (-baseTransform.forward.x, 0, -baseTransform.forward.z);
		moveExe (direction.normalized);

		return true;
	}

	//キーを押して移動するかしないか

	public override bool turnRight ()
	{
		// Lerp by 0.1 aims a little right of forward, and Slerp by deltaTime*5 covers about 8
		// percent of that turn per frame at 60 frames per second, so holding the key keeps
		// turning.
		right1 = Vector3.Lerp (baseTransform.forward, baseTransform.right, 0.1f);
		rotation = Quaternion.LookRotation (right1);
		iChara.transform.rotation = Quaternion.Slerp (baseTransform.rotation, rotation, Time.deltaTime * 5);
		// The facing is kept in objDirection too, which applies it every frame.
		iChara.iCharaControl.setCharaDirection2 (iChara.transform.eulerAngles);
		direction = new Vector3 (baseTransform.forward.x, 0, baseTransform.forward.z);
		// This forward move is not normalized, so its length drops below 1 when baseTransform is
		// pitched.
		moveExe (direction);
		return true;
	}

	public override bool turnLeft ()
	{
		left1 = Vector3.Lerp (baseTransform.forward, -baseTransform.right, 0.1f);
		Quaternion rotation = Quaternion.LookRotation (left1);
		iChara.transform.rotation = Quaternion.Slerp (baseTransform.rotation, rotation, Time.deltaTime * 5);
		iChara.iCharaControl.setCharaDirection2 (iChara.transform.eulerAngles);
		direction = new Vector3 (baseTransform.forward.x, 0, baseTransform.forward.z);
		moveExe (direction);
		return true;
	}


	//**************************************************
	public void moveExe (Vector3 direction)
	{
		//アニメーション出す

		modelInfo = iChara.iModelManager.getCurrentModel ();

		// Without a current model the animation is skipped, but speed and direction are still set
		// below.
		if (modelInfo != null) {
			if (modelInfo.GetComponent<animatorBase> ().animator) {
				// On the ground the run animation plays; in the air jumpDown plays instead.
				if (iChara.iCharaControl.getIsGround ()) {
					modelInfo.GetComponent<animatorBase> ().aniMove ("run", 0.1f);
				} else {
					modelInfo.GetComponent<animatorBase> ().jumpDown ();
				}
			}
		}

		iChara.iCharaControl.setSpeed (moveSpeed);
		iChara.iCharaControl.setMoveDirection (direction);

	}
	//**************************************************


	public override bool taiki ()
	{

		iChara.iCharaControl.setSpeed (0);


		modelInfo = iChara.iModelManager.getCurrentModel ();

		if (modelInfo != null) {
			// Only the component's presence is tested before aniKihon.
			if (modelInfo.GetComponent<animatorBase> ()) {
				modelInfo.GetComponent<animatorBase> ().aniKihon ();
			}
		}

		return true;
	}
}
