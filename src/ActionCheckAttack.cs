/*
 * Decides whether a character may start an attack, and stores the answer in exeAction as well as
 * returning it. It refuses outside action mode. It also refuses while the weapon's attack interval
 * is still running (only when checkAttackIntervalTimeFlg is set), while the character is off the
 * ground, and while an evasion action is playing (only when kaihiPlaying is set). Otherwise it
 * accepts the "attack" key only in the key states that down and downing enable.
 */
using UnityEngine;
public class ActionCheckAttack : ActionCheckBase
{
    public bool exeAction;
    public IChara iChara;
    public bool checkAttackIntervalTimeFlg;
    public bool down;
    public bool downing;
    public bool kaihiPlaying;
    public IMainManager iMainManager;
    iInputKey iInputKey;
    bool kainiFlg;
    iActionKaihi iActionKaihi1;

    private void Awake()
    {
        // The manager is looked up by the scene object name "mainManager" only when none was
        // assigned in the inspector.
        if (iMainManager==null)
        {
            iMainManager = GameObject.Find("mainManager").GetComponent<IMainManager>();
        }
    }
    public override bool checkExe()
    {
        if(iMainManager.getGameMode()!=gameMode.actionMode)
        {
            return exeAction = false;
        }
        if (checkAttackIntervalTimeFlg)
        {
            if (!iChara.iWeaponManager.checkAttackIntervalTime())
            {
                return exeAction = false;
            }
        }
        if (!iChara.iCharaControl.getIsGround())
        {
            return exeAction = false;
        }
        iInputKey = iChara.iInputManager.getIInputKey("attack");
        // Reset on every call so that an earlier frame's result cannot block the attack when
        // kaihiPlaying is off.
        kainiFlg = false;
        if (kaihiPlaying)
        {
            iActionKaihi1 = iChara.iActionManager.getIActionKaihi();
            if (iActionKaihi1)
            {
                kainiFlg = iActionKaihi1.getPlaying();
            }
        }
        if (kainiFlg)
        {
            return exeAction = false;
        }
        // With both flags set, either the press frame or a held key passes. With neither set, this
        // check always returns false.
        if ((down && iInputKey.inputKey.inputKeyState.keyState == keyStateType.down)||
            (downing && iInputKey.inputKey.inputKeyState.keyState == keyStateType.downing))
        {
            return exeAction = true;
        }
        
        return exeAction= false;
    }
}
