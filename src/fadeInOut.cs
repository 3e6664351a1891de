/*
 * Fades a UI image's alpha as an event step. fadeInOutPlay sets the starting alpha for the chosen
 * alphaType and raises playing for fadeOut (0 toward 1) and fadeIn (1 toward 0), while alpha1 and
 * alpha0 set the alpha at once without playing. Update moves the alpha and clears playing at the
 * end. eventExe starts a fade, and update reports 1 while it runs and 0 after.
 */
using UnityEngine;
using UnityEngine.UI;

public class fadeInOut : eventbase
{
    public bool playing;
    public alphaType alphaType;
    public Image image;
    public eventManager eventManager;
    /// <summary>
    /// Alpha change per unscaled second; the default of 1 makes a full fade take about one second.
    /// </summary>
    public float alphaSpeed = 1;

    public void fadeInOutPlay(alphaType alphaType)
    {
        this.alphaType = alphaType;
        if (alphaType == alphaType.fadeOut)
        {
            image.color = new Color(image.color.r, image.color.g, image.color.b, 0);
            playing = true;
        }
        else if (alphaType == alphaType.fadeIn)
        {
            image.color = new Color(image.color.r, image.color.g, image.color.b, 1);
            playing = true;
        }
        else if (alphaType == alphaType.alpha1)
        {
            image.color = new Color(image.color.r, image.color.g, image.color.b, 1);
            playing = false;
        }
        else if (alphaType == alphaType.alpha0)
        {
            image.color = new Color(image.color.r, image.color.g, image.color.b, 0);
            playing = false;
        }
        
    }

    void Update()
    {
        if (playing)
        {
            if (this.alphaType == alphaType.fadeOut)
            {
                // The clamp lands exactly on 1, so the equality test ends the fade; unscaled time
                // keeps it running when Time.timeScale is 0.
                image.color = new Color(image.color.r, image.color.g, image.color.b, Mathf.Clamp(image.color.a + alphaSpeed * Time.unscaledDeltaTime, 0, 1));
                if (image.color.a == 1)
                {
                    playing = false;
                }
            }
            else if (this.alphaType == alphaType.fadeIn)
            {
                image.color = new Color(image.color.r, image.color.g, image.color.b, Mathf.Clamp(image.color.a - alphaSpeed * Time.unscaledDeltaTime, 0, 1));
                if (image.color.a == 0)
                {
                    playing = false;
                }
            }
        }
    }

    override public int eventExe(eventListInfo eventListInfo, GameObject eventInfo)
    {
        fadeInOutPlay(eventListInfo.alphaType);

        return 1;
    }

    override public int update(eventListInfo eventListInfo)
    {
        if (playing)
        {
            return 1;
        }
        else
        {
            return 0;
        }
    }
}
