/*
 * Lets an armed trap attack the player when its trigger is entered, then disarms it.
 */
using UnityEngine;

public class trapTrigerCollision : MonoBehaviour
{
	public trapModelInfo trapModelInfo;
	public trap trap;

    // Start is called before the first frame update
    void Start()
    {
        if(trapModelInfo.modelManager)
		trap = trapModelInfo.modelManager.iChara.GetComponent<trap>();
    }

    private void OnTriggerEnter(Collider col)
    {
		if(!trap.playing){ return; }
		if(col.gameObject.name != "player")
		{
			return;
		}
        trap.iChara.iActionManager.getIActionAttack().attack(col.gameObject);

        // oneShot is read from the model info rather than the trap, and turns off this object's
        // BoxCollider.
        if (trapModelInfo.oneShot)
        {
            GetComponent<BoxCollider>().enabled = false;
        }

        trap.attackEnd();
    }
}
