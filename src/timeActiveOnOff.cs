/*
 * Shows its object for inputTime seconds, then hides it; inputTimeSet restarts the timer and stop
 * hides it at once. Update runs only on active objects, so the countdown halts while the object is
 * hidden.
 */
using UnityEngine;

public class timeActiveOnOff : MonoBehaviour
{
    public bool playing;
    public float time;
    public float inputTime;

    // Update is called once per frame
    void Update()
    {
        if (playing)
        {
            // The lower bound of -1 lets a long frame still end the timer: time 0.01 with
            // deltaTime 0.02 reaches -0.01, then the object hides.
            time = Mathf.Clamp(time - Time.deltaTime,-1,999);
            if (time <= 0)
            {
                playing = false;
                gameObject.SetActive(false);
            }
        }
    }

    public void inputTimeSet()
    {
        playing = true;
        gameObject.SetActive(true);
        time = inputTime;
    }

    public void stop()
    {
        playing = false;
        gameObject.SetActive(false);
        time = inputTime;
    }
}
