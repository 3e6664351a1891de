/*
 * Hides endEvent when one is set, then asks iChangeStageManger on the object named
 * "changeStageManager" to activate nextEvent; both triggers go through action.
 */
using UnityEngine;

public class gAGameNextEvent : gimmickActionBase
{
    public GameObject nextEvent;

    public GameObject endEvent;

    public override void onButton()
    {
        action();

    }

    public void action()
    {


        //終わるイベント
        if (endEvent != null)
        {
            //非アクティブにする
            endEvent.SetActive(false);

        }


        //次のイベントを起動する
        GameObject.Find("changeStageManager").GetComponent<iChangeStageManger>().activeOn(nextEvent);


    }


}
