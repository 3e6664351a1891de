/*
 * Reports its named key as on while keySet finds it held or just pressed, using the shared Config
 * map.
 */
using UnityEngine;

public class SetInput : SetInputBase
{
	public string keyName;

	public override bool getonOff()
	{
		if (keySet.GetKeyDown(keyName) || keySet.GetKey(keyName))
		{
			return true;
		}
		return false;
	}
}
