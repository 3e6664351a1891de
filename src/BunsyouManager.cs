/*
 * Reveals a message one character at a time on a UI Text, timed with unscaled time so it keeps
 * running while Time.timeScale is zero. messagePlay resets the counters and arms the reveal.
 * Update counts mojiSpeed down and, each time it reaches zero, reloads it from mojiSpeed1 and
 * shows one more character. It sets bunOwari once the whole string is shown. setImage and offImage
 * show or hide a sprite next to the text.
 */
using UnityEngine;
using UnityEngine.UI;

public class BunsyouManager : MonoBehaviour
{
    int mojiSuu;
    float realTimeMessTime;
    public float hyoujiTime;
    bool realTimeMessFlg;
    float mojiSpeed;
    public float mojiSpeed1;
    public string Message;

    public bool bunOwari;
    public Text text1;
    public Image image;
    void Start()
    {

    }

    void Update()
    {
        if (realTimeMessFlg)
        {
            // Clamp stops the countdown at zero instead of letting it go negative.
            mojiSpeed = Mathf.Clamp(mojiSpeed - Time.unscaledDeltaTime, 0, 999f);

            if (mojiSpeed <= 0f)
            {
                mojiSpeed = mojiSpeed1;

                // For example, with Message "abc" three ticks show "a", "ab" and "abc", and the
                // fourth tick sets bunOwari.
                if (mojiSuu < Message.Length)
                {
                    mojiSuu++;
                    text1.text = Message.Substring(0, mojiSuu);
                }
                else
                {
                    bunOwari = true;
                }
            }
        }
    }

    public void messagePlay(string text)
    {
        text1.text = string.Empty;
        mojiSuu = 0;
        realTimeMessTime = hyoujiTime;
        realTimeMessFlg = true;
        bunOwari = false;
        // Starting at zero makes the first character appear on the very next Update.
        mojiSpeed = 0f;
        Message = text;
    }


    public void setImage(Sprite image)
    {
        this.image.sprite = image;
        this.image.enabled = true;
    }

    public void offImage()
    {
        image.sprite = null;
        image.enabled = false;
    }


}
