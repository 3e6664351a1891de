/*
 * Groups a set of eventSwitch objects, tracks which one is current and runs it, while the
 * eventGroupPlaying flag keeps exe from starting the group twice. exe looks up the scene's
 * eventManager on first use, marks both the group and the manager as playing, then calls the
 * current switch's currentEventExe. The switch-changing methods first turn every listed switch off
 * and then activate or select one, and eventSwitchSet makes a switch current only if it is in
 * eventSwitchList. activeCheck and activeCheck2 let callers test whether an event object's parent
 * switch is live.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Serializable holder for a single switch object reference.
/// </summary>
[System.Serializable]
public class eventGroupList
{
    public GameObject eventSwitch;
}
public class eventGroup : MonoBehaviour
{
    /// <summary>
    /// The switch exe runs; set by the change methods and cleared by eventSwetichOnOffChange when
    /// turning a switch off.
    /// </summary>
    public eventSwitch currentEventSwitch;
    public eventSwitch[] eventSwitchList;

    /// <summary>
    /// Local Euler angles captured in Start; syokika puts the transform back to them.
    /// </summary>
    public Vector3 syokiRotation;
    /// <summary>
    /// Set by exe; while it is true, exe returns false without running anything.
    /// </summary>
    public bool eventGroupPlaying;

    public bool modosuFlg;//trueの場合は一度見た場所を見えなくする
    public bool modosuPlaying;//trueの場合は一度見た場所を見えなくする
    public eventManager eventManager;
    public GameObject player;

    public void Start()
    {
        syokiRotation = transform.localEulerAngles;
        player = GameObject.Find("player");
    }

    public bool exe()
    {
        // Resolved by name on first use; if no object called eventManager exists, Find returns
        // null and the GetComponent call fails.
        if (eventManager == null)
        {
            eventManager = GameObject.Find("eventManager").GetComponent<eventManager>();
        }
        // Re-entry guard: a second exe while the group is playing does nothing and reports false.
        if (eventGroupPlaying == true)
        {
            return false;
        }
        eventGroupPlaying = true;
        eventManager.setEventGroupPlaying(true);

        // currentEventSwitch must already be set, or this call throws.
        currentEventSwitch.currentEventExe();
        return true;
    }
    public void changeEventSwetich(eventSwitch es)
    {
        for(int i = 0; i < eventSwitchList.Length; i++)
        {
            eventSwitchList[i].setActiveSet(false);
        }
        // The group object is reactivated too, so a group hidden by eventSwetichOnOffChange with
        // false comes back; es is not checked against the list.
        this.gameObject.SetActive(true);
        es.gameObject.SetActive(true);
        currentEventSwitch = es;
    }
    public void offEventSwetich()
    {
        for (int i = 0; i < eventSwitchList.Length; i++)
        {
            eventSwitchList[i].setActiveSet(false);
        }
    }
    /// <summary>
    /// When both modosu flags are true, the switch stays as it is, but all switches are still
    /// turned off above; a switch turned on becomes the current one.
    /// </summary>
    public void eventSwetichOnOffChange(eventSwitch es, bool onOff)
    {
        for (int i = 0; i < eventSwitchList.Length; i++)
        {
            eventSwitchList[i].setActiveSet(false);
        }

        if (modosuFlg == true && modosuPlaying == true)
        {
            
        }
        else
        {
            es.gameObject.SetActive(onOff);
            this.gameObject.SetActive(onOff);
            if (onOff == true)
            {
                currentEventSwitch = es;
            }
            else
            {
                currentEventSwitch = null;
            }
        }
        Debug.Log(es.gameObject.activeSelf);

        // Runs even when the modosu flags skipped activation, so a listed switch still becomes
        // current; an unlisted one only logs an error.
        if (onOff == true)
        {
            eventSwitchSet(es);
        }
    }
    /// <summary>
    /// switchBangou indexes eventSwitchList; an index outside 0..Length-1 throws, and
    /// currentEventSwitch is not changed here.
    /// </summary>
    public void eventSwetichChange (int switchBangou)
    {
        if (eventSwitchList.Length == 0)
        {
            return;
        }

        for (int i = 0; i < eventSwitchList.Length; i++)
        {
            eventSwitchList[i].setActiveSet(false);
        }
        eventSwitchList[switchBangou].setActiveSet(true);
    }
    public void eventSwetichChange(eventSwitch es)
    {
        if (eventSwitchList.Length == 0)
        {
            return;
        }
        eventSwitchSet(es);
    }
    void eventSwitchSet( eventSwitch es)
    {
        bool found = false;
        // No break: the whole list is scanned, so duplicate entries just set the same switch
        // again.
        for (int i = 0;  i < eventSwitchList.Length; i++)
        {
          if(es.GetComponent<eventSwitch>() == eventSwitchList[i])
            {
                currentEventSwitch = es;
                found = true;
            }
        }
        if (found == false)
        {
            Debug.Log("エラー " + es + "がeventSwitchList2に登録されていません");
        }
    }
    /// <summary>
    /// Does nothing when the group has no switches; exe's result is discarded.
    /// </summary>
    public void nextEventInfoExe()
    {
        if (eventSwitchList.Length == 0)
        {
            return;
        }
        exe();
    }
    public void syokika()
    {
        this.transform.localEulerAngles = syokiRotation;
    }

    /// <summary>
    /// Uses activeSelf, so a group or switch under an inactive parent still passes; eventInfo must
    /// have a parent transform.
    /// </summary>
    public bool activeCheck(GameObject eventInfo)
    {
        if (this.gameObject.activeSelf == false)
        {
            return false;
        }
        if (eventInfo.transform.parent.gameObject.activeSelf == false)
        {
            return false;
        }
        return true;
    }
    public bool activeCheck2(GameObject eventInfo)
    {
        // True only when eventInfo's parent is the current switch and that switch's BoxCollider is
        // enabled; the switch needs a BoxCollider or this throws.
        if (currentEventSwitch != null && currentEventSwitch.gameObject == eventInfo.transform.parent.gameObject && currentEventSwitch.GetComponent<BoxCollider>().enabled == true)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Returns false and logs when the switch belongs to this group, true otherwise; an empty list
    /// always gives true.
    /// </summary>
    public bool myEventSwitchCheck(eventSwitch eventSwitch)
    {
        for (int i = 0; i < eventSwitchList.Length; i++)
        {
            if (eventSwitchList[i] == eventSwitch)
            {
                Debug.Log("指定したeventSwitchは同じeventGroupなので変更できません。最後の終了で設定してください。");
                return false;
            }
        }
        return true;
    }
}
