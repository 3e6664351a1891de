/*
 * Toggles the main menu on a key press. Opening sets the time scale to 0 and enters menu mode;
 * closing restores both.
 */
using UnityEngine;
using UnityEngine.UI;

public class mainMenuManager : MonoBehaviour
{
	public bool menuOnOff;
    //mainManager
	public mainManager mainManager;

	public GameObject miniMap;

	private void Start()
    {
	}
	public void Update()
    {
		if(keySet.GetKeyDown("MainMenuManager")){mainMenuOnOff();}
    }

    public void mainMenuOnOff()
    {
        // Opening is allowed only from action mode and closing only from menu mode, so the toggle
        // is ignored in any other mode.
        if (mainManager.gameMode != gameMode.actionMode && !menuOnOff)
        {
            return;
        }
        if (mainManager.gameMode != gameMode.menuMode && menuOnOff)
        {
            return;
        }
        menuOnOff = !menuOnOff;
        if (menuOnOff)
        {
            mainManager.timeScaleSet(0);
            mainManager.setGameMode(gameMode.menuMode);
			if(miniMap){
        		miniMap.SetActive(true);
			}
        }
        else
        {
            mainManager.timeScaleSet(1);
            mainManager.setGameMode(gameMode.actionMode);
			if(miniMap){
            	miniMap.SetActive(false);
			}
        }
    }
}
