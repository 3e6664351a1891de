/*
 * Fades a UI Text's alpha by the same steps. fadeInPlay ramps the alpha up to 1, then the taiki
 * state waits two seconds and calls fadeOutPlay. fadeOutPlay ramps the alpha down to 0, then stops
 * play and disables the Text. Nothing starts a fade on its own, so a caller must invoke one of the
 * play methods.
 */
using UnityEngine;
using UnityEngine.UI;
public class messageText : MonoBehaviour
{
    public float inpuTime;
    public float time;
    public bool playing;
    public float alphaSuu;
    public float alphaEnd;
    public fadeType fadeType;
    public float speed = 1f;


    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (playing)
        {

            if (fadeType == fadeType.taiki)
            {
                // time counts down in seconds only while fadeType is taiki. Holding it at zero
                // lets the fade-out start on the first frame the wait is over.
                time = Mathf.Clamp(time- Time.deltaTime, 0, 999);
                if (time <= 0)
                {
                    fadeOutPlay();
                }
            }
            else
            {
                Color col = GetComponent<Text>().color;
                GetComponent<Text>().color = new Color(col.r, col.g, col.b, Mathf.Clamp(col.a + alphaSuu * Time.deltaTime, 0f, 1f));
                // alphaEnd is always 0 or 1, which the clamp above reaches exactly, so this float
                // equality holds on the frame the fade finishes.
                if (GetComponent<Text>().color.a == alphaEnd)
                {
                    if (fadeType == fadeType.fadeIn)
                    {
                        fadeType = fadeType.taiki;
                        time = 2;
                    }
                    else
                    {
                        playing = false;
                        GetComponent<Text>().enabled = false;
                        
                    }
                }
            }

        }
    }

    public void fadeOutPlay()
    {
        Color col = GetComponent<Text>().color;
        // Because the fade-out always starts from alpha 1, it always covers the full range and
        // takes 1/speed seconds, for example 2 seconds at speed 0.5.
        GetComponent<Text>().color = new Color(col.r, col.g, col.b, 1f );
        fadeType = fadeType.fadeOut;
        alphaSuu = -speed;
        alphaEnd = 0;

        playing = true;
        GetComponent<Text>().enabled = true;
    }
    public void fadeInPlay()
    {
        Color col = GetComponent<MaskableGraphic>().color;
        GetComponent<Text>().color = new Color(col.r, col.g, col.b, 0);
        fadeType = fadeType.fadeIn;
        GetComponent<MaskableGraphic>().enabled = true;
        playing = true;
        alphaSuu = speed;
        alphaEnd = 1;
    }
}
