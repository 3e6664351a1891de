/*
 * Passes stage-event switching and its state query straight through to a changeStageManager.
 */
using UnityEngine;

public class iChangeStageManger : MonoBehaviour
{
  	public changeStageManager changeStageManager;

	public void activeOn(GameObject obj)
	{
		changeStageManager.activeOn(obj);
	}

	public void activeOff(GameObject obj)
	{
		changeStageManager.activeOff(obj);
	}
	public bool getActiveSelfObj(GameObject obj){
		return changeStageManager.getActiveSelfObj(obj);
	}
}
