/*
 * Turns the AI's current command string into an on/off answer for one key. Each instance compares
 * its own aiKeyName with the command in inputSetAi.ai, and a diagonal command turns on both of its
 * directions.
 */
using UnityEngine;

public class SetInputAi : SetInputBase
{
	public inputSetAi inputSetAi;

	public string aiKeyName;

	private string ai;

	public override bool getonOff()
	{
		ai = inputSetAi.ai;
		// Example: when ai is "arrow_upRight", instances named arrow_up and arrow_right both
		// return true. Every other command is handled by the exact match at the end.
		if (ai == "arrow_upRight" && (aiKeyName == "arrow_up" || aiKeyName == "arrow_right"))
		{
			return true;
		}
		if (ai == "arrow_upLeft" && (aiKeyName == "arrow_up" || aiKeyName == "arrow_left"))
		{
			return true;
		}
		if (ai == "arrow_downRight" && (aiKeyName == "arrow_down" || aiKeyName == "arrow_right"))
		{
			return true;
		}
		if (ai == "arrow_downLeft" && (aiKeyName == "arrow_down" || aiKeyName == "arrow_left"))
		{
			return true;
		}
		if (ai == aiKeyName)
		{
			return true;
		}
		return false;
	}
}
