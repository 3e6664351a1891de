using UnityEngine;

public class eventTreeCheck : MonoBehaviour
{
    public GameObject activeObj;

    /// <summary>
    /// Turns activeObj off when it is active and the event tree turned it on, and clears its treeOn.
    /// </summary>
    public void offActive()
    {
        eventTreeInfo eventTreeInfo = activeObj.GetComponent<eventTreeInfo>();
        if (activeObj.activeSelf && eventTreeInfo && eventTreeInfo.treeOn)
        {
            activeObj.SetActive(false);
            eventTreeInfo.treeOn = false;
        }
    }
}
