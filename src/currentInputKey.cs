/*
 * Records the resolved arrow and kaihi action, each with its key state, so other code can read a
 * single answer per frame.
 */
using UnityEngine;

public class currentInputKey : MonoBehaviour
{
	public inputKeyActionType arrowInputKeyAction;

	public keyStateType arrowInputKeyState;

	public inputKeyActionType kaihiInputKeyAction;

	public keyStateType kaihiInputKeyState;

	/// <summary>
	/// Resets only the arrow pair; the kaihi pair keeps whatever was last written.
	/// </summary>
	public void ini()
	{
		arrowInputKeyAction = inputKeyActionType.none;
		arrowInputKeyState = keyStateType.none;
	}

	/// <summary>
	/// Any key string other than "arrow" or "kaihi" leaves both pairs unchanged.
	/// </summary>
	public void setInfo(string key, inputKeyActionType inputKeyActionType, keyStateType keyStateType)
	{
		if (key == "arrow")
		{
			arrowInputKeyAction = inputKeyActionType;
			arrowInputKeyState = keyStateType;
		}
		else if (key == "kaihi")
		{
			kaihiInputKeyAction = inputKeyActionType;
			kaihiInputKeyState = keyStateType;
		}
	}
}
