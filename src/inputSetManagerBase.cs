/*
 * Runs one frame of input for a set of keys and resolves the result into currentInputKey. update
 * first lets a subclass fill an attached IInputKeys through setKey and setMousePos. It then calls
 * updateInputKey on every key and collects the ones that return true. Finally it derives the
 * combined arrow direction and, when kaihi keys exist, the kaihi action from each key's
 * InputKeyState. currentInputKey therefore reflects the frame only after update has run.
 * setInputPlaying toggles the playing flag that several key types check before reading input.
 */
using System.Collections.Generic;
using UnityEngine;

public class inputSetManagerBase : MonoBehaviour
{
	public IInputManager iInputManager;

	/// <summary>
	/// Every key updated each frame; the name lookups search this list by GameObject name.
	/// </summary>
	public List<iInputKey> iInputkeyList;

	public List<iInputKey> arrowKeyList;

	public List<iInputKey> kaihiKeyList;

	/// <summary>
	/// Keys whose updateInputKey returned true in the latest update; the list is rebuilt every
	/// frame.
	/// </summary>
	public List<iInputKey> currentIInputKeys = new List<iInputKey>();

	public currentInputKey currentInputKey;

	/// <summary>
	/// A scratch flag shared by the check methods; its value means nothing between calls.
	/// </summary>
	private bool check;

	private List<inputKey> allowList;

	/// <summary>
	/// Scratch slots filled by setArrowKeyState with the active key for each basic direction; they
	/// are cleared before each search.
	/// </summary>
	private inputKey arrow_up;

	private inputKey arrow_down;

	private inputKey arrow_right;

	private inputKey arrow_left;

	private keyStateType keyStateType;

	public virtual void setKey(IInputKeys iInputKeys)
	{
	}

	public virtual void setMousePos(InputKeyList1 inputKey)
	{
	}

	public virtual void setPlaying(bool onOff)
	{
	}

	/// <summary>
	/// Resets every key in iInputkeyList, the same work iniInputSetList does.
	/// </summary>
	public void ini()
	{
		for (int i = 0; i < iInputkeyList.Count; i++)
		{
			iInputkeyList[i].ini();
		}
	}

	public virtual void update()
	{
		// A set that keeps the older key lists (IInputKeys) maps its keys and mouse into them too.
		IInputKeys iInputKeys = GetComponent<IInputKeys>();
		// The Unity object-to-bool check skips key mapping when no IInputKeys component is
		// attached.
		if (iInputKeys)
		{
			setKey(iInputKeys);
			// Only InputKeyList1 targets receive a mouse position; other IInputKeys kinds skip
			// this step.
			if (iInputKeys.inputKeys is InputKeyList1)
			{
				setMousePos((InputKeyList1)iInputKeys.inputKeys);
			}
		}
		// Cleared before refilling, so keys that stopped returning true drop out this frame.
		currentIInputKeys.Clear();
		for (int i = 0; i < iInputkeyList.Count; i++)
		{
			if (iInputkeyList[i].updateInputKey())
			{
				currentIInputKeys.Add(iInputkeyList[i]);
			}
		}
		// Runs after every key has updated, so the states it reads are current for this frame.
		setArrowKeyState();
		// With no kaihi keys this step is skipped, and the kaihi pair in currentInputKey keeps its
		// last value.
		if (kaihiKeyList.Count > 0)
		{
			setKaihiKeyState();
		}
	}

	/// <summary>
	/// Returns the first key whose GameObject name matches, or null when none does; getIInputKey
	/// does the same.
	/// </summary>
	public iInputKey getInputSetKey(string setInputKeyName)
	{
		for (int i = 0; i < iInputkeyList.Count; i++)
		{
			if (iInputkeyList[i].name == setInputKeyName)
			{
				return iInputkeyList[i];
			}
		}
		return null;
	}

	public void iniInputSetList()
	{
		for (int i = 0; i < iInputkeyList.Count; i++)
		{
			iInputkeyList[i].ini();
		}
	}

	/// <summary>
	/// Returns true as soon as any arrow key is down or downing, and false for an empty list.
	/// </summary>
	public bool checkArrowKeyOnOff()
	{
		check = false;
		for (int i = 0; i < arrowKeyList.Count; i++)
		{
			keyStateType = arrowKeyList[i].getKeyState();
			if (keyStateType == keyStateType.down || keyStateType == keyStateType.downing)
			{
				check = true;
				break;
			}
		}
		return check;
	}

	/// <summary>
	/// Each active kaihi key overwrites currentInputKey, so when several are active the last one in
	/// list order wins. An active key with any other action type sets check without writing
	/// anything, which leaves the previous kaihi pair in place.
	/// </summary>
	private void setKaihiKeyState()
	{
		check = false;
		for (int i = 0; i < kaihiKeyList.Count; i++)
		{
			keyStateType = kaihiKeyList[i].getKeyState();
			if (keyStateType == keyStateType.down || keyStateType == keyStateType.downing)
			{
				if (kaihiKeyList[i].inputKey.inputKeyActionType == inputKeyActionType.kaihi_left)
				{
					currentInputKey.setInfo("kaihi", inputKeyActionType.kaihi_left, keyStateType);
				}
				else if (kaihiKeyList[i].inputKey.inputKeyActionType == inputKeyActionType.kaihi_right)
				{
					currentInputKey.setInfo("kaihi", inputKeyActionType.kaihi_right, keyStateType);
				}
				check = true;
			}
		}
		if (!check)
		{
			currentInputKey.setInfo("kaihi", inputKeyActionType.none, keyStateType.none);
		}
	}

	/// <summary>
	/// Gathers the arrow keys in down or downing state, then writes at most one direction.
	/// Diagonals win over single directions in the order upRight, upLeft, downRight, downLeft.
	/// Example: up, left and right held gives arrow_upRight, with its state taken from
	/// checkKeyState.
	/// </summary>
	private void setArrowKeyState()
	{
		allowList = new List<inputKey>();
		for (int i = 0; i < arrowKeyList.Count; i++)
		{
			if (arrowKeyList[i].getKeyState() == keyStateType.down || arrowKeyList[i].getKeyState() == keyStateType.downing)
			{
				allowList.Add(arrowKeyList[i].inputKey);
			}
		}
		if (allowList.Count == 0)
		{
			currentInputKey.setInfo("arrow", inputKeyActionType.none, keyStateType.none);
			return;
		}
		arrow_up = null;
		arrow_down = null;
		arrow_right = null;
		arrow_left = null;
		// If two active keys share an action type, the later one in the list is kept.
		for (int j = 0; j < allowList.Count; j++)
		{
			if (allowList[j].inputKeyActionType == inputKeyActionType.arrow_up)
			{
				arrow_up = allowList[j];
			}
			if (allowList[j].inputKeyActionType == inputKeyActionType.arrow_right)
			{
				arrow_right = allowList[j];
			}
			if (allowList[j].inputKeyActionType == inputKeyActionType.arrow_left)
			{
				arrow_left = allowList[j];
			}
			if (allowList[j].inputKeyActionType == inputKeyActionType.arrow_down)
			{
				arrow_down = allowList[j];
			}
		}
		if ((bool)arrow_up && (bool)arrow_right)
		{
			currentInputKey.setInfo("arrow", inputKeyActionType.arrow_upRight, checkKeyState(arrow_up, arrow_right));
		}
		else if ((bool)arrow_up && (bool)arrow_left)
		{
			currentInputKey.setInfo("arrow", inputKeyActionType.arrow_upLeft, checkKeyState(arrow_up, arrow_left));
		}
		else if ((bool)arrow_down && (bool)arrow_right)
		{
			currentInputKey.setInfo("arrow", inputKeyActionType.arrow_downRight, checkKeyState(arrow_down, arrow_right));
		}
		else if ((bool)arrow_down && (bool)arrow_left)
		{
			currentInputKey.setInfo("arrow", inputKeyActionType.arrow_downLeft, checkKeyState(arrow_down, arrow_left));
		}
		else if ((bool)arrow_up)
		{
			currentInputKey.setInfo("arrow", inputKeyActionType.arrow_up, arrow_up.inputKeyState.keyState);
		}
		else if ((bool)arrow_right)
		{
			currentInputKey.setInfo("arrow", inputKeyActionType.arrow_right, arrow_right.inputKeyState.keyState);
		}
		else if ((bool)arrow_left)
		{
			currentInputKey.setInfo("arrow", inputKeyActionType.arrow_left, arrow_left.inputKeyState.keyState);
		}
		else if ((bool)arrow_down)
		{
			currentInputKey.setInfo("arrow", inputKeyActionType.arrow_down, arrow_down.inputKeyState.keyState);
		}
		else
		{
			currentInputKey.setInfo("arrow", inputKeyActionType.none, keyStateType.none);
		}
	}

	/// <summary>
	/// A diagonal reads as down if either key was just pressed, and as downing otherwise. Example:
	/// up downing plus right down gives down, so adding a direction counts as a fresh press.
	/// </summary>
	public keyStateType checkKeyState(inputKey inputKey1, inputKey inputKey2)
	{
		if (inputKey1.inputKeyState.keyState == keyStateType.down || inputKey2.inputKeyState.keyState == keyStateType.down)
		{
			return keyStateType.down;
		}
		return keyStateType.downing;
	}

	public iInputKey getIInputKey(string inputKeyName)
	{
		for (int i = 0; i < iInputkeyList.Count; i++)
		{
			if (iInputkeyList[i].name == inputKeyName)
			{
				return iInputkeyList[i];
			}
		}
		return null;
	}

	/// <summary>
	/// "all" sets every key to onOff. "arrowKey" with true first stops every key and then enables
	/// only the arrow keys. "arrowKey" with false stops only the arrow keys and leaves the others
	/// unchanged. Any other value does nothing.
	/// </summary>
	public void setInputPlaying(string syurui, bool onOff)
	{
		if (syurui == "all")
		{
			for (int i = 0; i < iInputkeyList.Count; i++)
			{
				iInputkeyList[i].setPlaying(onOff);
			}
			return;
		}
		if (syurui == "arrowKey")
		{
			if (onOff)
			{
				for (int j = 0; j < iInputkeyList.Count; j++)
				{
					iInputkeyList[j].inputKey.playing = false;
				}
				for (int k = 0; k < arrowKeyList.Count; k++)
				{
					arrowKeyList[k].setPlaying(onOff);
				}
			}
			else
			{
				for (int l = 0; l < arrowKeyList.Count; l++)
				{
					arrowKeyList[l].setPlaying(onOff);
				}
			}
		}
	}
}
