/*
 * Holds two integer levels, lifeLevel and lifeSpeedLevel, as public fields set from outside.
 */
using UnityEngine;

public class LevelManager : MonoBehaviour {
    public int lifeLevel;
    public int lifeSpeedLevel;


}
