/*
 * A one-shot countdown. play starts it, and when time reaches zero it stops and sets escapeStart.
 * ini rearms it with 60 seconds and clears the flag; nowPlay zeroes time so the next running
 * update sets the flag.
 */
using UnityEngine;

public class escapeStartTime : MonoBehaviour
{
    public float time;
    public bool playing;

    public void ini()
    {
        time = 60;
        escapeStart = false;
    }

    public void nowPlay()
    {
        time = 0;
    }

    public bool escapeStart;

    public void Update()
    {
        if (playing)
        {
            time = Mathf.Clamp(time - Time.deltaTime, 0, 999);

            if (time == 0)
            {
                playing = false;
                escapeStart = true;
            }
        }
    }

    public void play()
    {
        playing = true;
    }
}
