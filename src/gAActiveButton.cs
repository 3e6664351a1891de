/*
 * Gimmick action that sets cgStagePattern's active flag for its parent gimmickButton to onOff.
 */
using UnityEngine;

public class gAActiveButton : gimmickActionBase
{
    public cgStagePattern cgStagePattern;

    public bool onOff;




    public override void onButton()
    {
        action();

    }

    public void action()
    {
       

        // The parent object must carry gimmickButton; if it is not in the list, nothing changes.
        cgStagePattern.setButtonActiveActive(onOff, transform.parent.GetComponent<gimmickButton>());
        

    }


}
