/*
 * Component exposing a public battleTargetDistanceMove method that has no statements.
 */
using UnityEngine;

public class weaponAiBattleType_move : MonoBehaviour
{
    public weaponAiBattleType_move()
    {
    }

    public void battleTargetDistanceMove() { 
    
    }
}
