/*
 * An arrow key that reads whatever SetInputBase is on its object. While autoRun is set, the key
 * counts as pressed no matter what the input is.
 */
using UnityEngine;

public class inputKeyArrow2 : inputKey
{
	public bool autoRun;

	/// <summary>
	/// Flips the flag rather than setting it, so two calls restore the previous mode.
	/// </summary>
	public void onAutoRun()
	{
		autoRun = !autoRun;
	}

	public override bool updateInputKey()
	{
		if (!playing)
		{
			return false;
		}
		pushOnOff = GetComponent<SetInputBase>().getonOff();
		if (autoRun)
		{
			pushOnOff = true;
		}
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
