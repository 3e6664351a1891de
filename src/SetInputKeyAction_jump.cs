public class SetInputKeyAction_jump : inputKeyAction
{
	public bool jumpOneShote;

	/// <summary>
	/// Does not check playing, unlike its base; the key state follows the press as in its base.
	/// </summary>
	public override bool updateInputKey()
	{
		pushOnOff = ((UnityEngine.Component)this).GetComponent<SetInput>().getonOff();
		// A pending one-shot jump counts as one press and is cleared so it fires once.
		if (jumpOneShote)
		{
			setJumpOneShote(onOff: false);
			pushOnOff = true;
		}
		if (pushOnOff)
		{
			((UnityEngine.Component)this).GetComponent<InputKeyState>().addState();
		}
		else
		{
			((UnityEngine.Component)this).GetComponent<InputKeyState>().removeState();
		}
		return pushOnOff;
	}

	public void setJumpOneShote(bool onOff)
	{
		jumpOneShote = onOff;
	}
}
