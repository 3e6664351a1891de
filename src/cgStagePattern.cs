/*
 * Describes one state of a stage through its link buttons and gimmick buttons. Each buttonActive
 * entry pairs a gimmick button with a flag that decides whether onOffGimmickButtons(true) shows
 * and starts it. end() calls playIni on every listed button and sets endPlaying. Update then polls
 * until no part of any listed button reports playing, and then hides this GameObject.
 * clickGameManager waits on endPlaying during an upward exit.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

/// <summary>
/// Serializable so the pairs can be edited as a list in the Inspector.
/// </summary>
[System.Serializable]
public class buttonActive
{

    public gimmickButton gimmickButton;
    public bool active;
}
public class cgStagePattern : MonoBehaviour
{
    public GameObject cgCamera;
   
    //元となるleftStarge
    public cgStage linkUpStage;

    //リンクボタンを入れるリスト
    public List<linkButton> linkButtons;
   
    public List<gimmickButton> gimmickButtons;
    public List<buttonActive> buttonActive;

    public bool endPlaying;

    //終わるまで監視する
    void Update()
    {

        // Polling only starts after end() has set the flag.
        if (!endPlaying)
        {
            return;
        }

        bool allStopped = true;

        for (int i = 0; i < this.buttonActive.Count; i++)
        {
            for (int j = 0; j < this.buttonActive[i].gimmickButton.gimmickButtonParts.Count; j++)
            {
                if (this.buttonActive[i].gimmickButton.gimmickButtonParts[j].playing)
                {
                    allStopped = false;
                }
            }
        }

        // Clearing endPlaying releases clickGameManager's stage 2, and deactivating the object
        // also stops this Update.
        if (allStopped)
        {
            endPlaying = false;
            gameObject.SetActive(false);
        }
       
    }

    
    

    public void end()
    {
        onOffGimmickButtons(false);
        endPlaying = true;
    }


    public void onOffGimmickButtons(bool onOff)
    {
        if (onOff)
        {
            for (int i = 0; i < this.buttonActive.Count; i++)
            {
                if (this.buttonActive[i].active)
                {
                    this.buttonActive[i].gimmickButton.gameObject.SetActive(true);
                    this.buttonActive[i].gimmickButton.start();
                }

            }
        }
        else
        {
            for (int i = 0; i < this.buttonActive.Count; i++)
            {

                // playIni does nothing for a button already on its initial part; otherwise it
                // clicks the current part, whose actions can keep Update waiting.
                this.buttonActive[i].gimmickButton.playIni();


            }
        }
       
    }

    /// <summary>
    /// Every entry for that button is updated; a button missing from the list is ignored.
    /// </summary>
    public void setButtonActiveActive(bool onOff,gimmickButton gimmickButton)
    {
        for (int i = 0; i < this.buttonActive.Count; i++)
        {
            if (this.buttonActive[i].gimmickButton == gimmickButton)
            {
                this.buttonActive[i].active = onOff;
            }
        }
    }

   

   


    

}
