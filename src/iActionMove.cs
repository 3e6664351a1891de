/*
 * Forwards each movement call to the assigned actionMoveBase and returns its result, so actionMove
 * must be set before any call. checkExe runs the inherited checkExe1 on that action's own
 * actionCheck.
 */
using UnityEngine;

public class IActionMove:iActionBase
{
	public IActionManager iActionManager;
	public actionMoveBase actionMove;//中身はこれになる。何をやるか
	//*****************************************************************


	public bool taiki ()
	{
		return actionMove.taiki ();
	}

	public bool upLeft ()
	{
		return actionMove.upLeft ();
	}

	public bool upRight ()
	{
		return actionMove.upRight ();
	}

	public bool downRight ()
	{
		return actionMove.downRight ();
	}

	public bool downLeft ()
	{
		return actionMove.downLeft ();
	}

	public bool up ()
	{
		return actionMove.up ();
	}

	public bool left ()
	{
		return actionMove.left ();
	}

	public bool right ()
	{
		return actionMove.right ();
	}

	public bool down ()
	{
		return actionMove.down ();
	}

	public bool turnLeft ()
	{
		return actionMove.turnLeft ();
	}

	public bool turnRight ()
	{
		return actionMove.turnRight ();
	}


	//******************************************************

	public override bool checkExe ()
	{

		// The check travels with the wrapped action, so replacing actionMove also replaces the
		// condition tested.
		return checkExe1 (actionMove.actionCheck);
	}

	//******************************************************
}
