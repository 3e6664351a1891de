/*
 * Stores an action type and a key state pair, which setInfo writes together.
 */
using UnityEngine;

public class arrowInput : MonoBehaviour
{
	public inputKeyActionType inputKeyActionType;

	public keyStateType keyStateType;

	public void setInfo(inputKeyActionType inputKeyActionType, keyStateType keyStateType)
	{
		this.inputKeyActionType = inputKeyActionType;
		this.keyStateType = keyStateType;
	}
}
