/*
 * Auto variant: autoAction sets cgStage's listBangou to bangou without a range check.
 */
using UnityEngine;

public class gAChangeCgStageListBotanAuto : gimmickActionBase
{
    public cgStage cgStage;

    public int bangou;

    


    public override void autoAction()
    {


        cgStage.listBangou = bangou;

    }
}
