/*
 * Fades the alpha of the attached UI graphic in or out each frame. A fade-in that reaches full
 * alpha switches to the taiki state, waits two seconds, then starts a fade-out. A fade-out ends by
 * stopping play and disabling the graphic. The play methods set the starting alpha, the rate and
 * the target, and Update moves toward that target while playing is true. With auto set, Start
 * launches whichever fade fadeType names.
 */
using UnityEngine;
using UnityEngine.UI;
public class fadeInOut2 : MonoBehaviour
{
    public float inpuTime;
    public float time;
    public bool playing;
    public float alphaSuu;
    public float alphaEnd;
    public fadeType fadeType;
    public bool auto;
    public float speed = 1f;


    // Start is called before the first frame update
    void Start()
    {
        if (auto)
        {
            if (fadeType == fadeType.fadeOut)
            {
                playFadeOut();
            }else if(fadeType == fadeType.fadeIn)
            {
                playFadeIn();
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (playing)
        {
          
            if(fadeType==fadeType.taiki)
            {
                // Clamping at zero stops time going negative, so the check below fires on the
                // frame the wait runs out.
                time = Mathf.Clamp(time - Time.deltaTime, 0, 999);
                if (time <= 0)
                {
                    playFadeOut();
                }
            }
            else
            {
                Color col = GetComponent<MaskableGraphic>().color;
                // The clamp to 0..1 lets the exact comparison below succeed: with speed 1, alpha
                // 0.99 and a 0.02 s frame, 1.01 clamps to exactly 1, which matches alphaEnd.
                GetComponent<MaskableGraphic>().color = new Color(col.r, col.g, col.b, Mathf.Clamp(col.a + alphaSuu*Time.deltaTime, 0f, 1f));
                if(GetComponent<MaskableGraphic>().color.a==alphaEnd)
                {
                    if (fadeType == fadeType.fadeIn)
                    {
                        fadeType = fadeType.taiki;
                        // Seconds held at full alpha before the fade-out starts.
                        time = 2;
                    }
                    else
                    {
                        playing = false;
                        GetComponent<MaskableGraphic>().enabled = false;
                    }
                }
            }
            
        }
    }

    public void playFadeOut()
    {       
        Color col = GetComponent<MaskableGraphic>().color;
        GetComponent<MaskableGraphic>().color = new Color(col.r, col.g, col.b, 1f);
        fadeType = fadeType.fadeOut;
        alphaSuu = -speed;
        alphaEnd = 0;
        playing = true;
        GetComponent<MaskableGraphic>().enabled = true;
    }
    public void playFadeIn()
    {
        Color col = GetComponent<MaskableGraphic>().color;
        GetComponent<MaskableGraphic>().color = new Color(col.r, col.g, col.b, 0);
        fadeType = fadeType.fadeIn;
        GetComponent<MaskableGraphic>().enabled = true;
        playing = true;
        alphaSuu = speed;
        alphaEnd = 1;
    }
}
