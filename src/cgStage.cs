/*
 * Holds a list of cgStagePattern objects and an index that picks the current one. Every method
 * works on cgStagePatternList[listBangou], so the index must be in range before any call.
 * setActive shows the current pattern and, for "アクティブ", enables each link button whose active flag
 * is set. The overload taking "ノンアクティブ" hides them all. removeLink drops matching entries, and
 * setListBangou moves the index to a given pattern.
 */
using System.Collections.Generic;
using UnityEngine;

public class cgStage : MonoBehaviour
{
    //Patternを全て入れる
    public List<cgStagePattern> cgStagePatternList;

    [SerializeField]
    int ListBangou;

    /// <summary>
    /// No range check here, so a bad value only shows up as an ArgumentOutOfRangeException on the
    /// next list access.
    /// </summary>
    public int listBangou
    {
        get { return ListBangou; }
        set { ListBangou = value; }
    }

    //現在のパターンを返す
    public cgStagePattern getCurrentPattern()
    {
        return cgStagePatternList[listBangou];
    }

    //cgStageをアクティブにする
    public void setActive(string state)
    {
        GameObject cgStagePattern = cgStagePatternList[listBangou].gameObject;

        cgStagePattern.SetActive(true);

        // The list belongs to the pattern component, so removals made through this class are seen
        // by every other reader of that pattern.
        List<linkButton> linkButtons = cgStagePattern.GetComponent<cgStagePattern>().linkButtons;

        // Only buttons flagged active are switched on; the other buttons keep their current state
        // rather than being switched off.
        if (state == "アクティブ")
        {
           
            for (int i = 0; i < linkButtons.Count; i++)
            {
                if (linkButtons[i].active)
                {
                    linkButtons[i].gameObject.SetActive(true);
                }

             
            }
        }
        else if (state == "自分だけ現状維持")
        {
            for (int i = 0; i < linkButtons.Count; i++)
            {


            }

        }
    }

    //ボタンを非アクティブにする
    public void setActive(string state,bool modosuFlg)
    {
        GameObject cgStagePattern = cgStagePatternList[listBangou].gameObject;


        List<linkButton> linkButtons = cgStagePattern.GetComponent<cgStagePattern>().linkButtons;

        if (state == "ノンアクティブ")
        {

            // Every link button is hidden whatever its active flag; modosuFlg is not read.
            for (int i = 0; i < linkButtons.Count; i++)
            {

                    linkButtons[i].gameObject.SetActive(false);
                    

            }
        }
    }

    //eventSwitch　用
    public void setActive(GameObject eventInfo, eventSwitch zyoutaiijObj)
    { 
        GameObject cgStagePattern = cgStagePatternList[listBangou].gameObject;

        List<linkButton> linkButtons = cgStagePattern.GetComponent<cgStagePattern>().linkButtons;

        for (int i = 0; i < linkButtons.Count; i++)
        {
            
           
        }
    }
    

    

    //リンクボタンを追加する
    public void addLink(GameObject groupEvent)
    {
        GameObject cgStagePattern = cgStagePatternList[listBangou].gameObject;
    }

    //リンクボタンを削除する
    public void removeLink(GameObject groupEvent)
    {
        GameObject cgStagePattern = cgStagePatternList[listBangou].gameObject;

        List<linkButton> linkButtons = cgStagePattern.GetComponent<cgStagePattern>().linkButtons;

        // Walking backwards keeps the unvisited indices valid as RemoveAt shifts later items, so
        // every duplicate entry of groupEvent is removed.
        for (int i = linkButtons.Count - 1; i >= 0; i--)
        {
            if (linkButtons[i].gameObject == groupEvent)
            {
                linkButtons.RemoveAt(i);
            }
            
        }
    }

    //指定したcgGameStateのリストを現在の状態とする
    public void setListBangou(cgStagePattern cgStagePattern)
    {
        // If the pattern appears twice the last match wins; if it is absent ListBangou stays
        // unchanged.
        for (int i=0;i< cgStagePatternList.Count; i++)
        {
            if(cgStagePatternList[i]== cgStagePattern)
            {
                 ListBangou = i;
            }
        }
    }
    
}
