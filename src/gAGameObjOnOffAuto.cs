/*
 * Auto variant that applies each pair in order, then clears playing so the owning part advances on
 * its next Update.
 */
using System.Collections.Generic;
using UnityEngine;

public class gAGameObjOnOffAuto : gimmickActionBase
{
    //gameObj X 回数分　入力する
    //とりあえず回数１の場合でループ
    public List<gAGameObjOnOffObj> onOffObjList;

    public override void autoAction()
    {

        for (int i = 0; i < onOffObjList.Count; i++)
        {
            onOffObjList[i].gameObj.SetActive(onOffObjList[i].onOff);
        }
        playing = false;

    }
}
