/*
 * Chooses a battle action by a weighted random pick from the list for the current distance band,
 * re-rolling every one to four seconds and returning the cached choice in between.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class distanceActionRate
{
    public string actionName;
    public int rate;
}

public class aiDistanceAction : MonoBehaviour
{
    /// <summary>
    /// Seconds until the next re-roll; Random.Range(1, 5) with int bounds gives 1 to 4.
    /// </summary>
    public float time;
    public int random;
    public aiTargetDistanceBase aiTargetDistanceBase;
    public List<distanceActionRate> currentDistance;
    public string currentAction;
    public List<distanceActionRate> shortDistance;
    public List<distanceActionRate> middleDistance;
    public List<distanceActionRate> longDistance;

    public virtual string battleTargetDistanceMove()
    {

        time = Mathf.Clamp(time - Time.deltaTime, 0, 999);
        if (time <= 0)
        {
            time = Random.Range(1, 5);
           // The roll is 0 to 100 inclusive, so with rates summing to 100 a roll of 100 still
           // matches no entry.
           random = Random.Range(0, 101);

            // The band is read from aiTargetDistanceBase.targetDistanceType as last set there, not
            // computed here.
            switch (aiTargetDistanceBase.targetDistanceType)
            {
                //近い
                case targetDistanceType.shortDistance:
                    currentDistance = shortDistance;
                    break;
                //中くらい
                case targetDistanceType.middleDistance:
                    currentDistance = middleDistance;
                    break;
                case targetDistanceType.longDistance:
                    currentDistance = longDistance;
                    break;
            }

            // Rates are summed in list order and the first entry whose running total exceeds the
            // roll wins; with rates 50 and 30, a roll of 65 picks the second entry and a roll of
            // 85 picks none.
            var baseRate = 0;
            for (int i = 0; i < currentDistance.Count; i++)
            {
                baseRate += currentDistance[i].rate;

                if (random < baseRate)
                {
                    currentAction = currentDistance[i].actionName;
                    return currentAction;
                }

            }


            // Falling through waits (taiki) for the rest of this window.
            currentAction = "taiki";
            return currentAction;
        }
        return currentAction;
    }


}
