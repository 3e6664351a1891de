/*
 * Every inputSearchTime seconds, asks searchPriority for a target. When one is found and a
 * distance band is current, it passes the target to that band's aiTargetDistanceBase.
 */
using UnityEngine;

public class searchManager : MonoBehaviour
{
    public float inputSearchTime = 1;
    public float searchTime;
    public GameObject searchObj;
    public GameObject pointCharaObj;
    public selectAiTargetDistance selectAiTargetDistance;
    public searchPriority searchPriority;

    // Update is called once per frame
    void Update()
    {
        
        // With searchTime at 0, the first search runs on the first frame.
        searchTime = Mathf.Clamp(searchTime - Time.deltaTime,0,999);

        if (searchTime <= 0)
        {
            searchTime = inputSearchTime;
            searchObj = searchPriority.getSearchTarget();



            // A null result leaves the band as it was.
            if (searchObj && selectAiTargetDistance && selectAiTargetDistance.currentAiTargetDistan)
            {
                selectAiTargetDistance.currentAiTargetDistan.GetComponent<aiTargetDistanceBase>().setTargetDistanceType(searchObj);
            }
        }
        
    }
}
