/*
 * Moves an escape marker away from the player: each frame its nav agent targets the point mirrored
 * through the cube from the player and steps along that offset.
 */
using UnityEngine;

public class escapeCube : MonoBehaviour {
    public GameObject player;
    public UnityEngine.AI.NavMeshAgent agent;
    public void ini(Vector3 pos)
    {
        this.transform.position = pos;
    }
	// Update is called once per frame
	void Update () {
        // E.g. cube at (5,0,0) and player at (2,0,0) give the destination (8,0,0).
        agent.SetDestination(this.transform.position + (this.transform.position - player.transform.position));
        agent.Move((this.transform.position- player.transform.position) * Time.deltaTime);
    }
}
