/*
 * The base key component. It holds a playing flag, an action type, a serialized press flag exposed
 * through pushOnOff, and an InputKeyState that subclasses update. The base updateInputKey always
 * returns true.
 */
using UnityEngine;

public class inputKey : MonoBehaviour
{
	public bool playing;

	public inputKeyActionType inputKeyActionType;

	[SerializeField]
	private bool PushOnOff;

	public InputKeyState inputKeyState;

	public bool pushOnOff
	{
		get
		{
			return PushOnOff;
		}
		set
		{
			PushOnOff = value;
		}
	}

	public virtual bool updateInputKey()
	{
		return true;
	}

	public virtual void ini()
	{
		// The Unity object-to-bool check skips the reset when no InputKeyState is assigned.
		if ((bool)inputKeyState)
		{
			inputKeyState.ini();
		}
	}

	public void setInfo(inputKeyActionType inputKeyActionType, keyStateType keyStateType)
	{
		this.inputKeyActionType = inputKeyActionType;
		inputKeyState.keyState = keyStateType;
	}

	private void Start()
	{
	}
}
