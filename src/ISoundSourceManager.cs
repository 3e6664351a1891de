/*
 * Forwards each sound request unchanged to the assigned soundSourceManager, which picks and plays
 * the clip.
 */
using UnityEngine;

public class ISoundSourceManager : MonoBehaviour
{
    public soundSourceManager soundSourceManager;
    public void playSound(string soundName, soundInfo soundInfo)
    {
        soundSourceManager.playSound(soundName, soundInfo);
    }

    public void playOneShotSound(soundInfo1 soundInfo)
    {
        soundSourceManager.playOneShotSound(soundInfo);
    }
}
