/*
 * Character type that also carries its AI wrapper and a player distance manager.
 */
using UnityEngine;

public class IAiChara : IChara
{
    public IAi IAi;
    public playerDistanceManager playerDistanceManager;
    public enemyChara getEnemyChara()
    {
        return GetComponent<enemyChara>();
    }
}
