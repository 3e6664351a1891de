using UnityEngine;

/// <summary>
/// A forced target comes first, then the nearest enemy.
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

        GameObject temp = null;

        // The resource and point searches are held as fields but not used here.
        temp = enemySearch.nearSearch();

        return temp;
    }
}
