/*
 * On click, makes changeParts the current part of gimmickButton and shows it.
 */
using UnityEngine;

public class gAChangeGBParts : gimmickActionBase
{
    public gimmickButton gimmickButton;
    public gimmickButtonParts changeParts;


    public override void onButton()
    {

        gimmickButton.changeButton(changeParts);

    }
}
