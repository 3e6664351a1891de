/*
 * Keeps a list of gimmick components and finds entries by the name each one reports, returning a
 * match's behavior or its gimmickManager field.
 */
using System.Collections.Generic;
using UnityEngine;

public class GimmickListManager : MonoBehaviour
{
    public List<IGimmickManager> gimmickList;

    public GimmickBehavior getBehavior(string gimmickName) {
        for (int i = 0; i < gimmickList.Count; i++) {
            // The list is scanned in order, so with duplicate names the first entry wins; no match
            // returns null.
            if (gimmickList[i].GetComponent<IGimmickManager>().getGimmickName() == gimmickName) {
                return gimmickList[i].getBehavior();
            }
        }
        return null;
    }

    public GimmickManager getGimmick(string gimmickName) {
        for(int i = 0; i < gimmickList.Count; i++) {
            if (gimmickList[i].GetComponent<IGimmickManager>().getGimmickName()==gimmickName) {
                return gimmickList[i].gimmickManager;
            }
        }
        return null;
    }

    public void addTriggerObjList(IGimmickManager IGimmickManager) {
        gimmickList.Add(IGimmickManager);
    }

    public void removeTriggerObjList(IGimmickManager IGimmickManager) {
        // Removes only the first occurrence of the entry.
        gimmickList.Remove(IGimmickManager);
    }
}
