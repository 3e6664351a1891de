/*
 * A touch input set. It reads direction and attack booleans held in its fields and writes them as
 * actions into an InputKeys2 each frame. setKey resets the keys, sends either a pending attack or
 * a fresh Jump press to the "action" slot, and then picks one direction for the "arrow" slot.
 * setMousePos passes camera_vector to the key list instead of reading a mouse.
 */
using UnityEngine;

public class inputPlayerSumaho : inputSetManagerBase
{
	public bool up;

	public bool right;

	public bool left;

	public bool down;

	public Vector3 camera_vector;

	public bool attack;

	public mainManager mainManager;

	public IActionManager actionManagerInterface;

	public bool autoFire;

	public GameObject autoFireGui;

	public bool autoRun;

	/// <summary>
	/// Turns autoFire off and hides its GUI object when one is assigned.
	/// </summary>
	public void autoFireIni()
	{
		autoFire = false;
		if ((bool)autoFireGui)
		{
			autoFireGui.SetActive(false);
		}
	}

	public override void setMousePos(InputKeyList1 inputKey)
	{
		inputKey.setMousePosSumaho(camera_vector);
	}

	/// <summary>
	/// Expects the keys to be an InputKeys2; any other type gives null and the next call throws.
	/// </summary>
	public override void setKey(IInputKeys iInputKeys)
	{
		InputKeys2 inputKeys2 = iInputKeys.inputKeys as InputKeys2;
		inputKeys2.iniInputKey();
		if (keySet.GetKey("DashC"))
		{
		}
		// attack is a one-shot request: it is cleared here, so setting it once produces one
		// attack.
		if (attack)
		{
			setAttack(onOff: false);
			inputKeys2.setActionType("action", inputKeyActionType.attack, true);
		}
		else if (keySet.GetKeyDown("Jump"))
		{
			inputKeys2.setActionType("action", inputKeyActionType.jump, true);
		}
		// Diagonals come before single directions; autoRun runs up.
		if (up && right)
		{
			inputKeys2.setActionType("arrow", inputKeyActionType.arrow_upRight, true);
		}
		else if (up && left)
		{
			inputKeys2.setActionType("arrow", inputKeyActionType.arrow_upLeft, true);
		}
		else if (down && right)
		{
			inputKeys2.setActionType("arrow", inputKeyActionType.arrow_downRight, true);
		}
		else if (down && left)
		{
			inputKeys2.setActionType("arrow", inputKeyActionType.arrow_downLeft, true);
		}
		else if (autoRun || up)
		{
			inputKeys2.setActionType("arrow", inputKeyActionType.arrow_up, true);
		}
		else if (left)
		{
			inputKeys2.setActionType("arrow", inputKeyActionType.arrow_left, true);
		}
		else if (right)
		{
			inputKeys2.setActionType("arrow", inputKeyActionType.arrow_right, true);
		}
		else if (down)
		{
			inputKeys2.setActionType("arrow", inputKeyActionType.arrow_down, true);
		}
	}

	/// <summary>
	/// Setting this to true queues an attack for the next setKey call.
	/// </summary>
	public void setAttack(bool onOff)
	{
		attack = onOff;
	}
}
