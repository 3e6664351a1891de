using UnityEngine;

/// <summary>
/// A forced target comes first, then the nearest enemy, then a resource, then a point.
/// </summary>
public class searchPriority : MonoBehaviour
{
    public kyouseiTarget kyouseiTarget;
    public enemySearch enemySearch;
    public resourceSearch resourceSearch;
    public pointCharaSearch pointCharaSearch;

    public GameObject getSearchTarget()
    {
        if (kyouseiTarget.target)
        {
            return kyouseiTarget.target;
        }

        GameObject target = null;
        // With no enemy near, a resource, then a point of the other team, is the target.
        target = enemySearch.nearSearch();
        if (!target && resourceSearch)
        {
            target = resourceSearch.nearSearch();
        }
        if (!target && pointCharaSearch)
        {
            target = pointCharaSearch.nearSearch();
        }
        return target;
    }
}
