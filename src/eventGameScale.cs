using UnityEngine;

public class eventGameScale : eventbase
{
    /// <summary>
    /// Only the Set type changes the time scale; any other timeType leaves it as it is.
    /// </summary>
    override public int eventExe(eventListInfo eventListInfo, GameObject eventInfo)
    {
        if(eventListInfo.timeType == timeType.Set) { 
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
