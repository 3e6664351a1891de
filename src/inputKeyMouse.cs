/*
 * While playing, samples the Mouse X and Mouse Y axes and reports true when either is nonzero. ini
 * also zeroes both values.
 */
using UnityEngine;

public class inputKeyMouse : inputKey
{
	public float mouseSpeed = 100f;

	public float x;

	public float y;

	public override bool updateInputKey()
	{
		if (!playing)
		{
			return false;
		}
		x = Input.GetAxis("Mouse X");
		y = Input.GetAxis("Mouse Y");
		if (x != 0f || y != 0f)
		{
			return true;
		}
		return false;
	}

	public override void ini()
	{
		base.ini();
		x = 0f;
		y = 0f;
	}
}
