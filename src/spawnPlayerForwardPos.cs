/*
 * Gives the point radius units in front of the player; with radius 5, at the origin, facing +z:
 * (0,0,5).
 */
using UnityEngine;

public class spawnPlayerForwardPos : MonoBehaviour
{
    public float radius;
    public GameObject player;

    private void Awake()
    {
        if (player == null)
        {
            player = GameObject.Find("player");
        }
    }
    public Vector3 posExe()
    {
        return player.transform.position + player.transform.forward * radius;
    }
}
