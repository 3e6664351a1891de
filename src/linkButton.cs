/*
 * Clickable button whose linkStage becomes the current stage when select handles it as a downward
 * move.
 */
using UnityEngine;



public class linkButton : cgButtonBase
{
    //リンク元
    public cgStage linkStage;
}
