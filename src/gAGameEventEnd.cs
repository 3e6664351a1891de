/*
 * On click, calls offActive on each listed eventTreeCheck in order. An empty list does nothing.
 * playing is not set, so the owning part moves on next frame.
 */
using System.Collections.Generic;
using UnityEngine;

/*activeかつTreeOnになっているeventInfoを非activeにして
 * treeOnをオフにする
 */
public class gAGameEventEnd : gimmickActionBase
{
    public List<eventTreeCheck>eventTreeCheck;
    



    public override void onButton()
    {
        for (int i = 0; i < this.eventTreeCheck.Count; i++)
        {
            Debug.Log("aaaaaaaaaaaaaaaa");
           this.eventTreeCheck[i].offActive();
        }
       

    }

    

   
}
