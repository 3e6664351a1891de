/*
 * Returns the input set assigned to the field that matches the requested inputManagerModeType. A
 * caller switches modes by swapping to the returned set.
 */
using UnityEngine;

public class InputModeManager : MonoBehaviour
{
	public inputSetManagerBase mouse;

	public inputSetManagerBase keybord;

	public inputSetManagerBase keybordMouse;

	public inputSetManagerBase sumaho;

	public inputSetManagerBase ai;

	public inputSetManagerBase changeMode(inputManagerModeType inputManagerModeType)
	{
		if (inputManagerModeType == inputManagerModeType.keybord)
		{
			return keybord;
		}
		if (inputManagerModeType == inputManagerModeType.Mouse)
		{
			return mouse;
		}
		if (inputManagerModeType == inputManagerModeType.keybordMouse)
		{
			return keybordMouse;
		}
		if (inputManagerModeType == inputManagerModeType.sumaho)
		{
			return sumaho;
		}
		if (inputManagerModeType == inputManagerModeType.ai)
		{
			return ai;
		}
		// Any mode value without a matching field gives null, so callers must handle a missing
		// set.
		return null;
	}
}
