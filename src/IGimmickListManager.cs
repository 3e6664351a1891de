/*
 * Passes gimmick lookups and list edits on to a GimmickListManager, so callers go through this
 * component instead of holding the list owner.
 */
using System.Collections.Generic;
using UnityEngine;

public class IGimmickListManager : MonoBehaviour
{
    public GimmickListManager gimmickListManager;

    public GimmickManager getGimmickManager(string triggerObjName) {
        return gimmickListManager.getGimmick(triggerObjName);
    }

    public GimmickBehavior getBehavior(string triggerObjName) {
        return gimmickListManager.getBehavior(triggerObjName);
    }

    public void addGimmickList(IGimmickManager IGimmickManager) {
        gimmickListManager.addTriggerObjList(IGimmickManager);
    }

    public void removeGimmickList(IGimmickManager IGimmickManager) {
        gimmickListManager.removeTriggerObjList(IGimmickManager);
    }

    public List<IGimmickManager> getGimmickList() {
        // Returns the live list itself, not a copy, so changes made through it also change later
        // lookups.
        return gimmickListManager.gimmickList;
    }
}
