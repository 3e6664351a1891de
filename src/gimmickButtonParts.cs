/*
 * Runs a chain of gimmick actions one after another. start in auto mode, or onButton, runs the
 * first action and sets playing. Update waits while the current action reports playing, advances
 * currentBangou, and runs the next action through autoAction or onButton according to autoMode.
 * After the last action it calls the registered end actions, clears that list and calls end, which
 * resets the index and hides the part unless loop is set. clickGameManager's playingGimmickButton
 * is raised when a chain starts and cleared in end.
 */
using System.Collections.Generic;
using UnityEngine;

public class gimmickButtonParts : cgButtonBase
{
    public List<gimmickActionBase> gimmickActionList;
    public bool autoMode;

    public int currentBangou;


    public bool loop;

    public List<gimmickActionBase> endActionList;

    public void start()
    {
        // Without autoMode, start only shows the part and resets the index; nothing runs until
        // onButton.
        gameObject.SetActive(true);
        currentBangou = 0;
        if (autoMode)
        {
            Debug.Log("gimmickButtonPartsStart");
            playing = true;
            if (gimmickActionList.Count > 0)
            {
                // An empty list still sets playing, and Update ends the part at once.
                gimmickActionList[currentBangou].autoAction();
            }
            
            // Looked up by name on every call, and Find only returns active objects.
            GameObject.Find("clickGameManager").GetComponent<clickGameManager>().playingGimmickButton = true;
        }
    }

    public void end()
    {
        if (!loop)
        {
            gameObject.SetActive(false);
        }
        
        currentBangou = 0;
        playing = false;
        GameObject.Find("clickGameManager").GetComponent<clickGameManager>().playingGimmickButton = false;

    }

    public void onButton()
    {
        // Always starts with the first action, whatever currentBangou holds, so the list must not
        // be empty.
        gimmickActionList[0].onButton();
        GameObject.Find("clickGameManager").GetComponent<clickGameManager>().playingGimmickButton = true;
        playing = true;

    }

    private void Update()
    {
        if (playing)
        {
            // The bounds check covers an empty list. With three actions, once action 2 stops
            // playing currentBangou becomes 3, which is past index 2, so the chain ends.
            if (currentBangou < gimmickActionList.Count && gimmickActionList[currentBangou].playing)
            {
               
                return;
            }

            currentBangou++;

            if (currentBangou > gimmickActionList.Count - 1)
            {
                for (int i = 0; i<endActionList.Count; i++)
                {
                    endActionList[i].endAction();
                }
                // Cleared so end actions must register again on the next run.
                endActionList.Clear();
                end();
                return;
            }

            if (autoMode)
            {
                gimmickActionList[currentBangou].autoAction();
            }
            else
            {
                gimmickActionList[currentBangou].onButton();
            }
        }
    }

    public void addEndActionList(gimmickActionBase gimmickActionBase)
    {
        // Duplicates are allowed, so an action added twice has endAction called twice.
        endActionList.Add(gimmickActionBase);
    }
}
