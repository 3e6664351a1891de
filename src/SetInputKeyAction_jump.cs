public class SetInputKeyAction_jump : inputKeyAction
{
	public bool jumpOneShote;

	/// <summary>
	/// Does not check playing, unlike its base; the key state follows the press as in its base.
	/// </summary>
	public override bool updateInputKey()
	{
		pushOnOff = GetComponent<SetInput>().getonOff();
		// A pending one-shot jump counts as one press and is cleared so it fires once.
		if (jumpOneShote)
		{
			setJumpOneShote(onOff: false);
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

	public void setJumpOneShote(bool onOff)
	{
		jumpOneShote = onOff;
	}
}
