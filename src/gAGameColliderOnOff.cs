/*
 * On click, enables or disables colliderObj according to onOff.
 */
using UnityEngine;

public class gAGameColliderOnOff : gimmickActionBase
{
    public Collider colliderObj;

    public bool onOff;



    public override void onButton()
    {
        colliderObj.enabled = onOff;

    }

    
}
