using System.Collections.Generic;
using UnityEngine;

public class playerStatusMainMenu : MonoBehaviour
{
    public List<GameObject> menus;
    public GameObject currentMenu;
    public playerStatusMenuType iniMenu;

    /// <summary>
    /// Resets to iniMenu before the object is shown.
    /// </summary>
    public void onOffMenu(bool onOff)
    {
        if (onOff)
        {
            changeMenu(iniMenu);
            gameObject.SetActive(true);
        }
        else
        {
            gameObject.SetActive(false);
        }
    }

	/// <summary>
	/// Shows only the entry of that type; menus are in the order of playerStatusMenuType.
	/// </summary>
	public void changeMenu(playerStatusMenuType playerStatusMenuType)
	{
        for (int i = 0; i < menus.Count; i++)
        {
            menus[i].SetActive(false);
        }
        currentMenu = menus[(int)playerStatusMenuType];
        currentMenu.SetActive(true);
    }
}
