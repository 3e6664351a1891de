/*
 * Auto action that ends the click game, hides the back panel and cursor, and clears playing at
 * once.
 */
using UnityEngine;

public class gAGameClickGameEndAuto : gimmickActionBase
{
    public clickGameManager clickGameManager;


    public override void autoAction()
    {

        clickGameManager.clickGameEnd2();
        clickGameManager.guiModoruEnd();
        playing = false;
    }
}
