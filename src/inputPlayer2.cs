using UnityEngine;

/// <summary>
/// A keyboard input set that maps only the direction keys into the "arrow" slot of an IInputKeys
/// target. Among its flags, setKey reads only autoRun. The attack, goGoal and jump one-shot values
/// are stored through their setters but are not read by anything here.
/// </summary>
public class inputPlayer2 : inputSetManagerBase
{
	public IChara iChara;

	public bool autoFire;

	public bool autoGoGoal;

	public bool autoRun;

	public bool attackOneShote;

	public bool JumpOneShote;

	public GameObject autoFireGui;

	public void setAttackOneShote(bool onOff)
	{
		attackOneShote = onOff;
	}

	public void setJumpOneShote(bool onOff)
	{
		JumpOneShote = onOff;
	}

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
		inputKey.setMousePos();
	}

	public override void setKey(IInputKeys iInputKeys)
	{
		// Diagonals come first so combined keys are not read as one direction.
		if (keySet.GetKey("Up") && keySet.GetKey("Left"))
		{
			iInputKeys.setActionType("arrow", inputKeyActionType.arrow_upLeft, true);
		}
		else if (keySet.GetKey("Up") && keySet.GetKey("Right"))
		{
			iInputKeys.setActionType("arrow", inputKeyActionType.arrow_upRight, true);
		}
		else if (keySet.GetKey("Down") && keySet.GetKey("Right"))
		{
			iInputKeys.setActionType("arrow", inputKeyActionType.arrow_downRight, true);
		}
		else if (keySet.GetKey("Down") && keySet.GetKey("Left"))
		{
			iInputKeys.setActionType("arrow", inputKeyActionType.arrow_downLeft, true);
		}
		else if (keySet.GetKey("Up"))
		{
			iInputKeys.setActionType("arrow", inputKeyActionType.arrow_up, true);
		}
		else if (keySet.GetKey("Left"))
		{
			iInputKeys.setActionType("arrow", inputKeyActionType.arrow_left, true);
		}
		else if (autoRun || keySet.GetKey("Right"))
		{
			iInputKeys.setActionType("arrow", inputKeyActionType.arrow_right, true);
		}
		else if (keySet.GetKey("Down"))
		{
			iInputKeys.setActionType("arrow", inputKeyActionType.arrow_down, true);
		}
	}
}
