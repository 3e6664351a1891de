/*
 * A thin wrapper over an inputKey that reads its press flag, key state and action type, runs its
 * per-frame update, and toggles playing. This lets input sets handle every key the same way.
 */
using UnityEngine;

public class iInputKey : MonoBehaviour
{
	public inputKey inputKey;

	public bool getOnOff()
	{
		return inputKey.pushOnOff;
	}

	public bool updateInputKey()
	{
		return inputKey.updateInputKey();
	}

	public void setPlaying(bool onOff)
	{
		inputKey.playing = onOff;
	}

	public void ini()
	{
		inputKey.ini();
	}

	public keyStateType getKeyState()
	{
		return inputKey.inputKeyState.keyState;
	}

	public inputKeyActionType getInputKeyActionType()
	{
		return inputKey.inputKeyActionType;
	}
}
