/*
 * Groups the alternative parts of one gimmick button, with currentBangou marking the part in use
 * and iniBangou the starting one. changeButton switches to a given part and start starts the
 * current one. playIni clicks the current part only when it differs from the initial one.
 */
using System.Collections.Generic;
using UnityEngine;

public class gimmickButton : MonoBehaviour
{
    public List<gimmickButtonParts> gimmickButtonParts;
    public int currentBangou;
    public int iniBangou;
    public void changeButton(gimmickButtonParts gimmickButtonParts)
    {
        // If the part is listed twice the last index wins; an absent part changes nothing.
        for (int i = 0; i < this.gimmickButtonParts.Count; i++)
        {
            if (this.gimmickButtonParts[i] == gimmickButtonParts)
            {
                currentBangou = i;
                gimmickButtonParts.gameObject.SetActive(true);

            }
        }

    }

    public void start()
    {
        this.gimmickButtonParts[currentBangou].start();
    }

    public void playIni()
    {
        // Nothing happens when the current part is already the initial one.
        if (currentBangou != iniBangou)
        {
            this.gimmickButtonParts[currentBangou].onButton();
        }
    }
}
