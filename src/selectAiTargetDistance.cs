/*
 * Selects the distance-behaviour object that matches a weapon's fight type and scales its band
 * thresholds to the weapon's firing range.
 */
using UnityEngine;

public class selectAiTargetDistance : MonoBehaviour
{
    public GameObject aiTargetDistance_allRange;
    public GameObject aiTargetDistance_inFight;
    public GameObject currentAiTargetDistan;

    /// <summary>
    /// In-fight weapons get the inFight object, while out-fight and all-range both get allRange;
    /// any other type keeps the previous selection. The chosen object must carry an
    /// aiTargetDistanceBase, and the move steps also read an aiDistanceAction from it.
    /// </summary>
    public void setDistanceActionAi(weaponBullet weaponBullet)
    {

        //===================距離別AI==================================================================================================
        if (weaponBullet.bulletFightType == bulletFightType.in_fight)
        {
            currentAiTargetDistan = aiTargetDistance_inFight;
        }

        else if(weaponBullet.bulletFightType == bulletFightType.out_fight)
        {
            currentAiTargetDistan = this.aiTargetDistance_allRange;
        }
        else if (weaponBullet.bulletFightType == bulletFightType.all_range)
        {
            currentAiTargetDistan = this.aiTargetDistance_allRange;
        }
        currentAiTargetDistan.GetComponent<aiTargetDistanceBase>().setDistance(weaponBullet.firingRange);
    }


}
