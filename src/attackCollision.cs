/*
 * Runs attack() when a collider named exactly "player" enters this trigger, and ignores all other
 * objects.
 */
using UnityEngine;

public class attackCollision : actionAttackBase
{
    public GameObject bullet;
    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.name != "player")
        {
            return;
        }
        attack();
    }
}
