/*
 * When setInfo is called, copies the search ranges and moveRandomMax from this component into the
 * enemy search, the resource search and the enemy AI.
 */
using UnityEngine;

public class setAi : MonoBehaviour
{
    public resourceSearch resourceSearch;
    public int resourceDis;
    public enemySearch enemySearch;
    public int enemyDis;
    public enemyAiBase enemyAi;

    public int moveRandomMax;

    public void setInfo()
    {
        // The integer fields widen into the float ranges, so 10 becomes 10f.
        enemySearch.enemyDis = enemyDis;
        resourceSearch.resourceDis = resourceDis;

        enemyAi.moveRandomMax = moveRandomMax; 
    }
}
