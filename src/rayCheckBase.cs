/*
 * Base for the ray check scripts, giving each one an IChara reference assigned from outside.
 */
using UnityEngine;

public class rayCheckBase : MonoBehaviour {
    public IChara iChara;
}
