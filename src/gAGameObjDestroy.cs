/*
 * On click, destroys gameObj; Unity completes the destruction after the current Update loop.
 */
using UnityEngine;

public class gAGameObjDestroy : gimmickActionBase
{
    public GameObject gameObj;

    public override void onButton()
    {
        
            Destroy(gameObj);
        
       
    }
}
