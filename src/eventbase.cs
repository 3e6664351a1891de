/*
 * Base for event steps: eventExe starts a step and update checks on it. Subclasses return 1 while
 * waiting and 0 when done, eventEnd returns 2, and both defaults here return 0.
 */
using UnityEngine;

public class eventbase : MonoBehaviour
{
    public string eventName;

    public virtual int eventExe(eventListInfo eventListInfo, GameObject eventInfo)
    {
        return 0;
    }

    public virtual int update(eventListInfo eventListInfo)
    {
        return 0;
    }


}
