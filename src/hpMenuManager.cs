/*
 * Fills a bar image with the share of health left.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class hpMenuManager : MonoBehaviour
{
    public Image bar;

    public void barUpdate(float hp,int hpMax)
    {
        // hp is a float, so the division keeps fractions: 25 of 100 fills 0.25.
        bar.fillAmount = hp/hpMax;
        if(hp == hpMax){bar.fillAmount = 1;}
    }
}
