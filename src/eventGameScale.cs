using UnityEngine;

public class eventGameScale : eventbase
{
    /// <summary>
    /// Sets the time scale to the event's gameTime when its timeType is timeScale, the enum's only member.
    /// </summary>
    override public int eventExe(eventListInfo eventListInfo, GameObject eventInfo)
    {
        if(eventListInfo.timeType == timeType.timeScale) { 
           timeScaleSet(eventListInfo.gameTime);
        }
        return 0;
    }
    /// <summary>
    /// A value of 0 stops scaled time, so steps timed with deltaTime stop advancing with it.
    /// </summary>
    public void timeScaleSet(float time){
        Time.timeScale = time;
    }
}
