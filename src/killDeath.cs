/*
 * Accumulates kill and death totals; the added amount can be any int, including a negative one.
 */
using UnityEngine;

public class killDeath : MonoBehaviour
{
	public int kill;

	public int death;

	public void killSet(int suu)
	{
		kill += suu;
	}

	public void deathSet(int suu)
	{
		death += suu;
	}
}
