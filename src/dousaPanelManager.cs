/*
 * Shows the panel for an action word (pick up, examine, open, close) while in action mode, and
 * hides all four panels on request.
 */
using UnityEngine;

public class dousaPanelManager : MonoBehaviour
{
	//拾うパネル
	public GameObject hirouPanel;
	//調べるパネル
	public GameObject siraberuPanel;
	//開けるパネル
	public GameObject openPanel;
	//閉めるパネル
	public GameObject closePanel;

	public IMainManager iMainmanager;

    public void dousaPanelOn(string dousa)
    {
		// Outside action mode the request is dropped; an unrecognised word also shows nothing, and
		// panels already shown stay on.
		if(iMainmanager.getGameMode() != gameMode.actionMode){return;}
        if (dousa == "拾う")
        {
            hirouPanel.SetActive(true);
        }
        else if(dousa == "調べる")
        {
            siraberuPanel.SetActive(true);
        }
        else if (dousa == "開ける")
        {
            openPanel.SetActive(true);
        }
        else if (dousa == "閉める")
        {
            closePanel.SetActive(true);
        }
    }

    public void dousaPanelOff()
    {
        siraberuPanel.SetActive(false);
        hirouPanel.SetActive(false);
        openPanel.SetActive(false);
        closePanel.SetActive(false);
    }
}
