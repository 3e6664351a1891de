/*
 * Picks a random left or right direction and keeps returning it until a random timer, counted down
 * each call, runs out.
 */
using UnityEngine;

public class inputMawaru : MonoBehaviour
{
	public float mawaruTime;

	public int mawaruMuki;

	public inputKeyActionType mawaru()
	{
		mawaruTime = Mathf.Clamp(mawaruTime - Time.deltaTime, 0f, 999f);
		if (mawaruTime <= 0f)
		{
			// The int overload of Random.Range excludes its upper bound, so the timer is reset to
			// 3 to 9 seconds. The next line picks 0 or 1 with equal chance.
			mawaruTime = Random.Range(3, 10);
			if (Random.Range(0, 2) == 0)
			{
				mawaruMuki = -1;
			}
			else
			{
				mawaruMuki = 1;
			}
		}
		if (mawaruMuki == 1)
		{
			return inputKeyActionType.arrow_right;
		}
		return inputKeyActionType.arrow_left;
	}
}
