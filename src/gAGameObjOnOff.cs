/*
 * gAGameObjOnOffObj pairs an object with a target state; gAGameObjOnOff applies every pair in list
 * order on click, so a later entry for the same object wins.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class gAGameObjOnOffObj
{
    public GameObject gameObj;
    public bool onOff;
}
public class gAGameObjOnOff : gimmickActionBase
{

    //gameObj X 回数分　入力する
    //とりあえず回数１の場合でループ
    public List<gAGameObjOnOffObj> onOffObjList;

    public override void onButton()
    {

        for (int i =0; i< onOffObjList.Count; i++)
        {
            onOffObjList[i].gameObj.SetActive(onOffObjList[i].onOff);
        }

    }
}
