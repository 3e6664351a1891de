/*
 * An input mode subclass whose Start and Update hooks are empty, so it adds no behavior.
 */
using UnityEngine;

public class InputModeKeybord : InputMode
{
	private void Start()
	{
	}

	private void Update()
	{
	}
}
