/*
 * Shows or hides the click game's back panel; allOffIcon hides it without any check.
 */
using UnityEngine;
using UnityEngine.UI;

public class clickGameDisplay : MonoBehaviour
{
    public GameObject clickGame_modoruPanel;


    public void onIcon(string icon)
    {

        // Only this icon name is recognised; any other name is ignored.
        if (icon == "clickGame_modoru")
        {
            clickGame_modoruPanel.SetActive(true);
        }
    }

    public void allOffIcon()
    {
        clickGame_modoruPanel.SetActive(false);
    }

   



}
