/*
 * A key driven by a SetInputAi source. It has no playing check, so every call reads the AI and
 * updates the key state.
 */
using UnityEngine;

public class inputKeyActionAi : inputKey
{
	public SetInputAi setInputAi;

	public override bool updateInputKey()
	{
		pushOnOff = setInputAi.getonOff();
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
