/*
 * Forwards the levelIni flag to actionRevival, which starts its revival countdown.
 */
using UnityEngine;

public class IActionRevival:MonoBehaviour
{
	public actionRevival actionRevival;

	public void exe (bool levelIni)
	{
		actionRevival.exe (levelIni);
	}
}
