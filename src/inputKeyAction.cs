/*
 * A key read from its SetInput each frame while playing. The press result then adds or removes
 * state on InputKeyState.
 */
using UnityEngine;

public class inputKeyAction : inputKey
{
	public override bool updateInputKey()
	{
		// Returning early leaves both pushOnOff and the key state at their previous values.
		if (!playing)
		{
			return false;
		}
		pushOnOff = GetComponent<SetInput>().getonOff();
		if (pushOnOff)
		{
			GetComponent<InputKeyState>().addState();
		}
		else
		{
			GetComponent<InputKeyState>().removeState();
		}
		return pushOnOff;
	}
}
