/*
 * Keeps a list of named actions in which each name appears at most once. removeList only marks an
 * entry ended, and Update drops it on the second frame after marking, so it stays listed for one
 * more frame.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class DisplayCurrentAction
{
    public string actionName;
    public bool endFlg;
    public int suu;

    public DisplayCurrentAction(string actionName)
    {
        this.actionName = actionName;
        suu = 0;
    }
}
public class CurrentActionList : MonoBehaviour
{

    public List<DisplayCurrentAction> currentActionList;

    /// <summary>
    /// Returns without change when the name is already listed, even if that entry is marked ended,
    /// so the entry is still removed.
    /// </summary>
    public void setList(string actionName)
    {
        for (int i = 0; i < currentActionList.Count; i++)
        {
            if (currentActionList[i].actionName == actionName)
            {
                return;
            }
        }
        currentActionList.Add(new DisplayCurrentAction(actionName));
    }
    public void removeList(string actionName)
    {
        for (int i = 0; i < currentActionList.Count; i++)
        {
            if (currentActionList[i].actionName == actionName)
            {
                currentActionList[i].endFlg = true;
            }
        }
    }
    private void Update()
    {
        for (int i = 0; i < currentActionList.Count; i++)
        {
            if (currentActionList[i].endFlg)
            {
                // suu counts frames since marking: the first Update raises it from 0 to 1, and the
                // next removes the entry.
                if (currentActionList[i].suu > 0)
                {
                    currentActionList.Remove(currentActionList[i]);
                    // The next entry has moved into this place.
                    i--;
                }
                else
                {
                    currentActionList[i].suu++;
                }
            }
        }
    }

    public void clearList()
    {
        currentActionList.Clear();
    }
}
