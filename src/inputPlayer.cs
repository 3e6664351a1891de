/*
 * A keyboard player input set that writes configured key presses into an IInputKeys target each
 * frame. setKey first resets the target's keys. It then chooses at most one action, with priority
 * attack, then jump, then goGoal, and separately at most one direction. Attack comes from a
 * one-shot request, from autoFire, or from a fresh MouseR press. autoGoGoal and autoRun stand in
 * for MouseL and Right when those keys are not held.
 */
using UnityEngine;

public class inputPlayer : inputSetManagerBase
{
	public mainManager mainManager;

	public IActionManager actionManagerInterface;

	public bool autoFire;

	public bool autoGoGoal;

	public bool attackOneShote;

	public bool autoRun;

	public GameObject autoFireGui;

	public InputKeysBase inputKey;

	public void setAttackOneShote(bool onOff)
	{
		attackOneShote = onOff;
	}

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
		iInputKeys.iniInputKey();
		if (keySet.GetKey("DashC"))
		{
		}
		if (attackOneShote || autoFire || keySet.GetKeyDown("MouseR"))
		{
			// Clearing the flag before sending makes a one-shot request last one frame. autoFire
			// is not reset here, so it keeps this branch firing every frame.
			setAttackOneShote(onOff: false);
			iInputKeys.setActionType("action", inputKeyActionType.attack, true);
		}
		else if (keySet.GetKey("Jump"))
		{
			iInputKeys.setActionType("action", inputKeyActionType.jump, true);
		}
		else if (autoGoGoal || keySet.GetKey("MouseL"))
		{
			iInputKeys.setActionType("action", inputKeyActionType.goGoal, true);
		}
		// Diagonals are tested before single keys so Up plus Left is not read as only Up.
		if (keySet.GetKey("Up") && keySet.GetKey("Left"))
		{
			iInputKeys.setActionType("action", inputKeyActionType.arrow_upLeft, true);
		}
		else if (keySet.GetKey("Up") && keySet.GetKey("Right"))
		{
			iInputKeys.setActionType("action", inputKeyActionType.arrow_upRight, true);
		}
		else if (keySet.GetKey("Down") && keySet.GetKey("Right"))
		{
			iInputKeys.setActionType("action", inputKeyActionType.arrow_downRight, true);
		}
		else if (keySet.GetKey("Down") && keySet.GetKey("Left"))
		{
			iInputKeys.setActionType("action", inputKeyActionType.arrow_downLeft, true);
		}
		else if (keySet.GetKey("Up"))
		{
			iInputKeys.setActionType("action", inputKeyActionType.arrow_up, true);
		}
		else if (keySet.GetKey("Left"))
		{
			iInputKeys.setActionType("action", inputKeyActionType.arrow_left, true);
		}
		else if (autoRun || keySet.GetKey("Right"))
		{
			iInputKeys.setActionType("action", inputKeyActionType.arrow_right, true);
		}
		else if (keySet.GetKey("Down"))
		{
			iInputKeys.setActionType("action", inputKeyActionType.arrow_down, true);
		}
	}
}
