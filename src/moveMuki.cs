/*
 * Holds only a public IChara reference and adds no behaviour.
 */
using UnityEngine;

public class moveMuki:MonoBehaviour
{
	public IChara iChara;
}
