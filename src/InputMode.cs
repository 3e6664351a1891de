/*
 * Holds one inputSetManagerBase reference for an input mode, with no behavior of its own.
 */
using UnityEngine;

public class InputMode : MonoBehaviour
{
	public inputSetManagerBase inputSet;
}
