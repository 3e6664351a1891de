/*
 * Wait step: eventExe loads eventStopTime into a countdown, and update subtracts unscaled frame
 * time, ignoring Time.timeScale, returning 0 once the countdown reaches zero or below.
 */
using UnityEngine;

public class eventStopEventTime : eventbase
{
    public float eventStopTime2;
    override public int eventExe(eventListInfo eventListInfo, GameObject eventInfo)
    {
        eventStopTime2 = eventListInfo.eventStopTime;
        return 1;
    }
    override public int update(eventListInfo eventListInfo)
    {
        eventStopTime2 -= Time.unscaledDeltaTime;
        if (eventStopTime2 <= 0)
        {
            return 0;
        }
        return 1;
    }
}
