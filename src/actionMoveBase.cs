/*
 * Defines the movement action interface: each direction, turn and taiki method does nothing and
 * returns true, so a subclass overrides only the moves it supports.
 */
using UnityEngine;

public class actionMoveBase : ActionBase
{
	public float moveSpeed;

	public virtual bool upLeft ()
	{
		return true;
	}

	public virtual bool upRight ()
	{
		return true;
	}

	public virtual bool downRight ()
	{
		return true;
	}

	public virtual bool downLeft ()
	{
		return true;
	}

	public virtual bool up ()
	{
		return true;
	}

	public virtual bool left ()
	{
		return true;
	}

	public virtual bool right ()
	{
		return true;
	}

	public virtual bool down ()
	{
		return true;
	}


	public virtual bool taiki ()
	{
		return true;
	}

	public virtual bool turnLeft ()
	{
		return true;
	}

	public virtual bool turnRight ()
	{
		return true;
	}


	public virtual void setMoveSpeed (float speed)
	{
	}


	public virtual void Start ()
	{
		// moveSpeed is read once here, so later status changes are not seen unless Start runs
		// again.
		moveSpeed = iChara.iStatus.getMoveSpeed ();
	}
}
