/*
 * Forwards pickup counts and the spotlight bar lookup to a guiManager.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class iGuiManager : MonoBehaviour
{
	public guiManager guiManager;

    public void setPickupItemSuu(int itemSuu)
    {
        guiManager.setPickupItemSuu(itemSuu);
    }

	/// <summary>
	/// These game-system hooks have empty bodies, so calling them has no effect.
	/// </summary>
	public void gameSystem_blueRevial(){}
	public void gameSystem_redRevial(){}
	public spotLightBar getSpotLightBar(){
        return guiManager.getSpotLightBar();
	}
	public void gameSystem_gameStart(){}
	public void gameSystem_gameEndLose(){}
	public void gameSystem_gameEndWin(){}
}
