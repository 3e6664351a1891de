/*
 * On click, sets cgStage's pattern index to bangou, with no range check.
 */
using UnityEngine;

public class gAChangeCgStageListBotan : gimmickActionBase
{
    public cgStage cgStage;

    public int bangou;



    public override void onButton()
    {


       cgStage.listBangou = bangou;

    }
}
