/*
 * Serializable records are set up in the inspector. eventStageManager uses one
 * changeEventGroupList record to pick one model, one light and one event object, turning off every
 * other object in each of the three lists. Awake applies the record chosen by
 * changeEventGropuListBangou. eventInfoAll and eventGroupInfo are only stored here.
 */
using System.Collections.Generic;
using UnityEngine;



[System.Serializable]
public class bGameObject
{


    public eGISyurui eGISyurui;
    public GameObject eventObj;
    public bool onOff;
    public int switchBangou;

}





[System.Serializable]
public class eventGroupInfo
{


    public int bangou;
    public int kaisuu = 1;
    public bGameObject[] bGameObject;




}

[System.Serializable]
public class eventInfoAll
{
    public string name1;
    public bool activeOnOff;
    public int eventSwitchBangou;
    public int eventInfoBangou;



    public eventInfoAll(string name1, bool activeOnOff)
    {
        this.name1 = name1;
        this.activeOnOff = activeOnOff;

    }


}


[System.Serializable]
public class changeEventGroupList
{
    public int eventBnagou;
    public int modelBnagou;
    public int lightBnagou;




}
public class eventStageManager : MonoBehaviour {





    public eventSwitch currentEventSwitch;
    public GameObject saveEventSwitch;




    public List<eventGroupInfo> eventGroupInfo;//つかわれてる
    public List<GameObject> mainEventList;
    public List<GameObject> eventClassList;

    public List<eventInfoAll> eventInfoAll;

    public List<GameObject> eventModelList;
    public int modelBangou = 0;

    public List<GameObject> eventList;
    public int eventBangou = 0;

    public List<GameObject> eventLightList;
    public int lightBangou = 0;



    public List<changeEventGroupList> changeEventGroupList;
    public int changeEventGropuListBangou;





    void Awake()
    {

        // Applied at load, so only the chosen set of objects starts active.
        changeEvneGroup(changeEventGropuListBangou);







    }

    //自動のパネルが当てしない時に前に出たパネルを消す

    public void currrentEventSwitchCancel()
    {
        if (currentEventSwitch)
        {
            currentEventSwitch.GetComponent<eventSwitch>().currentEventInfo.cancel();


        }


    }

















    /// <summary>
    /// Turns every model off first, so exactly one stays active even if it was already on.
    /// </summary>
    public void changeModel(int bangou)
    {
        for (int i = 0; i < eventModelList.Count; i++)
        {
            eventModelList[i].SetActive(false);
        }
        // An index outside the list throws after all the models have already been turned off.
        eventModelList[bangou].SetActive(true);
        modelBangou = bangou;

    }



    public void changeEvent(int bangou)
    {
        for (int i = 0; i < eventList.Count; i++)
        {
      
            eventList[i].SetActive(false);
        }
        eventList[bangou].SetActive(true);
        eventBangou = bangou;
    }


    public void changeLight(int bangou)
    {
        for (int i = 0; i < eventLightList.Count; i++)
        {
            eventLightList[i].SetActive(false);
        }
        eventLightList[bangou].SetActive(true);
        lightBangou = bangou;
    }






    /// <summary>
    /// For example, a record {eventBnagou 2, modelBnagou 0, lightBnagou 1} shows model 0, light 1
    /// and event object 2.
    /// </summary>
    public void changeEvneGroup(int bangou)
    {

        changeModel(changeEventGroupList[bangou].modelBnagou);
        changeLight(changeEventGroupList[bangou].lightBnagou);
        changeEvent(changeEventGroupList[bangou].eventBnagou);
        Debug.Log("eventGroup" + bangou);

    }





}
