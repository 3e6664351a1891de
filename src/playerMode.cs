/*
 * Chooses the player's play style: playerModeType picks one charaMode from charaModeList (fps
 * index 0, tps 1, fix 2). In Awake it copies that mode's auto-run, jump and move-check flags, then
 * starts the action manager, jump and attack boots. It then wakes the input manager and passes
 * auto-run and jump to the input set when that set is an inputSetManagerPlayer3. The getters
 * return the chosen mode's numbers, so charaModeList needs an entry at the mode's index, for
 * example three entries for fix.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// One play-style preset: boot numbers that playerMode's getters hand out for character control,
/// jump, attack, action manager and movement, plus flags for rotation, direction, auto-run, jump
/// and the attack move check.
/// </summary>
public class charaMode : MonoBehaviour {

    public int charaControlBootBangou;
    public int actionJumpBootBangou;
    public int actionAttackBootBangou;
    public int actionManagerBootBangou;
    public int moveBangou;

    public bool rotationPlayer;
    public Vector3 charaDirection;
    public autoRunType autoRun;
    public bool jump;
    public bool moveCheckAttack;
}

public class playerMode : MonoBehaviour {
    public playerModeType playerModeType;
    public List<charaMode> charaModeList;
    public charaMode currentCharaMode;
    public modelInfo modelObj;
    public ICameraManager iCameraManager;
    public IChara iChara;

    /// <summary>
    /// Copied from the chosen charaMode in playerModeSet; they keep their defaults when
    /// playerModeType matches none of the three cases.
    /// </summary>
    bool moveCheckAttack;
    autoRunType autoRun;
    bool jumpPlaying;

    public void Awake() {
        if (playerModeType == playerModeType.fps) {
            playerModeSet(0);
        }
        else if (playerModeType == playerModeType.tps) {
            playerModeSet(1);
            // In tps, the main 3D camera is placed at the world position (1, 0, 0).
            iCameraManager.iCamera3dManager.camera3dManager.mainCamera.transform.position = new Vector3(1, 0, 0);
        }
        else if (playerModeType == playerModeType.fix) {
            playerModeSet(2);
        }
        // The boots put the variants this mode names in place: the action manager, then its jump and
        // attack.
        actionManagerBoot managerBoot = iChara.iActionManager.GetComponent<actionManagerBoot>();
        // Each boot starts only when its component is present.
        if (managerBoot) {
            managerBoot.bootStart();
        }
        if (iChara.iActionManager.getIActionJump()) {
            iChara.iActionManager.getIActionJump().bootStart();
        }
        if (iChara.iActionManager.getIActionAttack()) {
            iChara.iActionManager.getIActionAttack().bootStart();
        }
        // The input manager is woken before its current input set is read below.
        iChara.iInputManager.setAwake();
        // The as cast yields null when the current set is another type, so both settings below are
        // skipped.
        inputSetManagerPlayer3 inputSetManager = iChara.iInputManager.getCurrentInputSetMnager() as inputSetManagerPlayer3;
        if (inputSetManager) {
            inputSetManager.setAutoRun(autoRun);
        }
        if (inputSetManager) {
            inputSetManager.setInputKeyPlaying("jump", jumpPlaying);
        }

    }

    /// <summary>
    /// bangou indexes charaModeList; for example, tps passes 1, so autoRun, jump and
    /// moveCheckAttack come from the second entry.
    /// </summary>
    void playerModeSet(int bangou) {
        currentCharaMode = charaModeList[bangou];
        autoRun = charaModeList[bangou].autoRun;
        jumpPlaying = charaModeList[bangou].jump;
        moveCheckAttack = charaModeList[bangou].moveCheckAttack;
    }


    /// <summary>
    /// Reads playerModeType on each call instead of currentCharaMode, so changing playerModeType
    /// later changes the result; switching to fix returns charaModeList[2]'s number.
    /// </summary>
    public int getActionAttackBootBangou() {
        if (playerModeType == playerModeType.fps) {
            return charaModeList[0].actionAttackBootBangou;
        }
        else if (playerModeType == playerModeType.tps) {
            return charaModeList[1].actionAttackBootBangou;
        }
        else if (playerModeType == playerModeType.fix) {
            return charaModeList[2].actionAttackBootBangou;
        }
        // Returned when playerModeType is none of fps, tps and fix.
        return 0;
    }

    /// <summary>
    /// Returns the value copied in Awake, not a fresh read of the list.
    /// </summary>
    public bool getMoveCheckAttack() {
        return moveCheckAttack;
    }


    public int getActionMoveBootBangou() {
        if (playerModeType == playerModeType.fps) {
            return charaModeList[0].moveBangou;
        }
        else if (playerModeType == playerModeType.tps) {
            return charaModeList[1].moveBangou;
        }
        else if (playerModeType == playerModeType.fix) {
            return charaModeList[2].moveBangou;
        }
        return 0;
    }

    public int getActionJumpBootBangou() {
        if (playerModeType == playerModeType.fps) {
            return charaModeList[0].actionJumpBootBangou;
        }
        else if (playerModeType == playerModeType.tps) {
            return charaModeList[1].actionJumpBootBangou;
        }
        else if (playerModeType == playerModeType.fix) {
            return charaModeList[2].actionJumpBootBangou;
        }
        return 0;
    }

    public int getCharaControlBootBangou() {
        if (playerModeType == playerModeType.fps) {
            return charaModeList[0].charaControlBootBangou;
        }
        else if (playerModeType == playerModeType.tps) {
            return charaModeList[1].charaControlBootBangou;
        }
        else if (playerModeType == playerModeType.fix) {
            return charaModeList[2].charaControlBootBangou;
        }
        return 0;
    }

    public int getActionManagerBootBangou() {
        if (playerModeType == playerModeType.fps) {
            return charaModeList[0].actionManagerBootBangou;
        }
        else if (playerModeType == playerModeType.tps) {
            return charaModeList[1].actionManagerBootBangou;
        }
        else if (playerModeType == playerModeType.fix) {
            return charaModeList[2].actionManagerBootBangou;
        }
        return 0;
    }
}
