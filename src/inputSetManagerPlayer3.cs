/// <summary>
/// Adds controls that reach into individual keys, found by component type or GameObject name, plus
/// mouse axis values read from the assigned inputKeyMouse. The jump request, auto-run and per-key
/// playing changes take effect on the next base update, when the affected keys run updateInputKey.
/// </summary>
public class inputSetManagerPlayer3 : inputSetManagerBase
{
	public inputKeyMouse mouse;

	public void setJumpOneShote(bool onOff)
	{
		for (int i = 0; i < iInputkeyList.Count; i++)
		{
			if ((bool)iInputkeyList[i].GetComponent<SetInputKeyAction_jump>())
			{
				iInputkeyList[i].GetComponent<SetInputKeyAction_jump>().setJumpOneShote(onOff);
			}
		}
	}

	public void setAutoRun(autoRunType autoRunType)
	{
		// none returns early. The other values only ever turn autoRun on, and only for an arrow
		// key whose name is exactly arrow_up, arrow_down, arrow_right or arrow_left.
		if (autoRunType == autoRunType.none)
		{
			return;
		}
		for (int i = 0; i < arrowKeyList.Count; i++)
		{
			if ((autoRunType == autoRunType.up && arrowKeyList[i].name == "arrow_up") || (autoRunType == autoRunType.down && arrowKeyList[i].name == "arrow_down") || (autoRunType == autoRunType.right && arrowKeyList[i].name == "arrow_right") || (autoRunType == autoRunType.left && arrowKeyList[i].name == "arrow_left"))
			{
				// A matched key without an inputKeyArrow2 component makes this line throw.
				arrowKeyList[i].GetComponent<inputKeyArrow2>().autoRun = true;
			}
		}
	}

	public void setInputKeyPlaying(string inputKeyName, bool onOff)
	{
		for (int i = 0; i < iInputkeyList.Count; i++)
		{
			// Every key with a matching name is changed, not only the first one.
			if (iInputkeyList[i].name == inputKeyName)
			{
				iInputkeyList[i].GetComponent<inputKey>().playing = onOff;
			}
		}
	}

	public override void setMousePos(InputKeyList1 inputKey)
	{
		inputKey.setMousePos();
	}

	/// <summary>
	/// Returns the value sampled by the key's last update while playing; ini sets it back to zero.
	/// </summary>
	public float getMouseX()
	{
		return mouse.x;
	}

	public float getMouseY()
	{
		return mouse.y;
	}
}
