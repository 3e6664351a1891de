/*
 * Event step that plays or enables sound by soundType. audioSourceActive just enables the given
 * AudioSource, bgm and oneShot2d play audioClip through the event manager's soundManager, and
 * audioSource hands the AudioSource itself to playOneShot.
 */
using UnityEngine;

public enum soundType
{
    audioSource, bgm, oneShot2d, audioSourceActive
}

public class eventSound : eventbase
{
    public eventManager eventManager;

    override public int eventExe(eventListInfo eventListInfo, GameObject eventInfo)
    {
        if (eventListInfo.soundType == soundType.audioSourceActive) {
            eventListInfo.AudioSource.enabled = true;
        }
        else if (eventListInfo.soundType == soundType.bgm)
        {
            eventManager.soundManager.playBgmTime(eventListInfo.audioClip, eventListInfo.soundVolum);
        } else if (eventListInfo.soundType == soundType.oneShot2d)
        {
            eventManager.soundManager.playOneShot2d(eventListInfo.audioClip);
        }else if (eventListInfo.soundType == soundType.audioSource)
        {
            eventManager.soundManager.playOneShot(eventListInfo.AudioSource);
        }
        return 0;
    }
}
