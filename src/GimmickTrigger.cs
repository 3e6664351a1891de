/*
 * Decides whether a gimmick fires for a character. The trigger type must pass, the character must
 * not be jumping, and with jimen the character must also be grounded. The character object must
 * carry IChara.
 */
using UnityEngine;

public class GimmickTrigger : MonoBehaviour
{
    public gimmickTriggerType gimmickTriggerType;
    public gimmickTrigger2Type gimmickTrigger2Type;


    public bool check(GameObject charaObj)
    {

        
            bool flg = false;

            // The field shares its enum type's name, and C# still resolves gimmickTriggerType.auto
            // to the enum member.
            if (gimmickTriggerType == gimmickTriggerType.auto)
            {
                flg = true;
            }
            else if (gimmickTriggerType == gimmickTriggerType.click)
            {
                var action1Key = charaObj.GetComponent<IChara>().iInputManager.getCurrentInputSetMnager().getInputSetKey("action1");
                keyStateType keyStateType = action1Key.getKeyState();
                if (keyStateType == keyStateType.down)
                {
                    flg = true;
                }
            }

            // This jump test runs for every trigger type, so a jumping character is refused even
            // after the trigger has passed.
            IActionJump aJump = charaObj.GetComponent<IChara>().iActionManager.getIActionJump();
            if (aJump)
            {
                //ジャンプ中は起動しない
                if (aJump.getJumping())
                {
                    return false;
                }
            }

            // Testing flg first means checkJimen runs only once the trigger has already passed.
            if (flg && gimmickTrigger2Type == gimmickTrigger2Type.jimen)
            {
                flg = checkJimen(charaObj);
            }

            return flg;
        

    }

    /// <summary>
    /// Returns true only when the character is on the ground, and false when it has no IChara.
    /// </summary>
    public bool checkJimen(GameObject colObj)
    {
        IChara iChara = colObj.GetComponent<IChara>();
        if (iChara == null)
        {
            return false;
        }

        if (iChara.iCharaControl.getIsGround())
        {
            return true;
        }

        return false;
    }
}
