/*
 * Registers itself to run when its part's chain ends. endAction then ends that part and makes
 * cgStarge the current stage, enabling its link buttons and starting its active gimmick buttons.
 */
using UnityEngine;

public class gAGameReplaceStageEnd : gimmickActionBase
{
    public clickGameManager clickGameManager;

    public cgStage cgStarge;



    public override void autoAction()
    {
        // Must share a GameObject with a gimmickButtonParts component.
        GetComponent<gimmickButtonParts>().addEndActionList(this);

    }

    public override void endAction()
    {

        GetComponent<gimmickButtonParts>().end();
        clickGameManager.setCurrentLinkStarge(cgStarge);
        clickGameManager.currentLinkStage.setActive("アクティブ");
        clickGameManager.currentCgStagePattern.onOffGimmickButtons(true);
    }
}
