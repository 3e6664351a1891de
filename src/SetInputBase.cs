/*
 * A base on/off source that always reports off; subclasses override getonOff with key or AI
 * checks.
 */
using UnityEngine;

public class SetInputBase : MonoBehaviour
{
	public virtual bool getonOff()
	{
		return false;
	}
}
