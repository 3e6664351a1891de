/*
 * Turns the AI character's current input key into at most one action per call, chosen by a fixed
 * priority chain, and records the chosen name in currentAction. action reads the first key of the
 * current input set. Escape wins over everything. Next come the death and damage flags of the
 * chara returned by getEnemyChara(), then attack or autoFire, goGoal, jump, and last the arrow
 * movement keys. Only the first matching branch runs, so a key that matches none leaves
 * currentAction at its previous value. The getters expose the public action fields to code that
 * only holds an ActionManagerBase.
 */
using UnityEngine;


public class ActionManager1 : ActionManagerBase
{
    //管理下にあるキャラクター
    public IAiChara iAiChara;
    public IActionJump iActionJump;
    public IActionAttack iActionAttack;
    public IActionMove iActionMove;
    public IActionDamage iActionDamage;
    public IActionEscape iActionEscape;
    public IActionGoGoal iActionGoGoal;

    // 自動処理用
    public bool autoFire; //自動攻撃

    /** 現在の動作 **/
    public string currentAction = string.Empty;

    public override void action()
    {
        inputSetAi inputSetManager = iAiChara.iInputManager.getCurrentInputSetMnager() as inputSetAi;
        // Only the first key of the current input set is read, and the set is assumed to be an
        // inputSetAi. A tick with no key pressed, or a destroyed key component (Unity's null
        // check), ends here and leaves currentAction unchanged.
        if (inputSetManager.currentIInputKeys.Count == 0)
        {
            return;
        }
        iInputKey iInputKey = inputSetManager.currentIInputKeys[0];
        if (iInputKey == null)
        {
            return;
        }

        if (rock)
        {
            // Rock does not stop this tick. It only cancels the jump when jump is pressed, and the
            // chain below still runs, all but the jump.
            if (iInputKey.inputKey.inputKeyActionType == inputKeyActionType.jump)
            {
                iActionJump.actionJump.cancel();
            }
        }


        /* 回避行動 */
        if (iInputKey.inputKey.inputKeyActionType == inputKeyActionType.escape)
        {
            // Escape is tested before death and damage, so it is chosen even while either flag is
            // set.
            currentAction = "escape";
            iActionEscape.escape();
        }
        else if (iAiChara.getEnemyChara().deathFlg)
        {
            // Death and damage only record a name; no action component is called for them.
            currentAction = "death";
        }
        else if (iAiChara.getEnemyChara().damageFlg)
        {
            currentAction = "damage";
        }

        /* 攻撃行動 */
        else if (autoFire || iInputKey.getInputKeyActionType() == inputKeyActionType.attack && iInputKey.getOnOff())
        {
            // With autoFire on, attack is chosen for any key that reaches this branch, arrows and
            // jump included. Without it, && binds before ||, so the key must be attack and
            // getOnOff() must be true.
            iActionAttack.actionAttack.attack();
            currentAction = "attack";
        }

        /* もしも目標地点に行動 */
        else if (iInputKey.getInputKeyActionType() == inputKeyActionType.goGoal)
        {
            // The goal move is reached through the inherited iActionManager getter, not through
            // this class's iActionGoGoal field.
            iActionManager.getIActionGoGoal().autoMoveGoal();
            currentAction = "goal";
        }

        /* 跳躍行動 */
        else if (!rock && iInputKey.getInputKeyActionType() == inputKeyActionType.jump)
        {
            // Because the condition tests !rock, a locked character pressing jump matches no later
            // branch either, since none of them matches jump. Only the cancel above runs, and
            // currentAction keeps its old value.
            currentAction = "jump";
            iActionJump.actionJump.jump();
        }

        /* 待機行動 */
        else if (iInputKey.getInputKeyActionType() == inputKeyActionType.arrow_taiki)
        {
            // Each arrow type is compared by exact equality, one per branch, so each call drives
            // at most one movement method. Diagonals sit before straight directions, but that
            // order never changes which branch a given key reaches.
            currentAction = "taiki";
            iActionMove.actionMove.taiki();
        }

        /* 左上 */
        else if (iInputKey.getInputKeyActionType() == inputKeyActionType.arrow_upLeft)
        {
            currentAction = "upLeft";
            iActionMove.actionMove.upLeft();
        }

        /* 右上 */
        else if (iInputKey.getInputKeyActionType() == inputKeyActionType.arrow_upRight)
        {
            currentAction = "upRight";
            iActionMove.actionMove.upRight();
        }

        /* 右下 */
        else if (iInputKey.getInputKeyActionType() == inputKeyActionType.arrow_downRight)
        {
            currentAction = "downRight";
            iActionMove.actionMove.downRight();
        }

        /* 左下 */
        else if (iInputKey.getInputKeyActionType() == inputKeyActionType.arrow_downLeft)
        {
            currentAction = "downLeft";
            iActionMove.actionMove.downLeft();
        }

        /* 上 */
        else if (iInputKey.getInputKeyActionType() == inputKeyActionType.arrow_up)
        {
            currentAction = "up";
            iActionMove.actionMove.up();
        }

        /* 左 */
        else if (iInputKey.getInputKeyActionType() == inputKeyActionType.arrow_left)
        {
            currentAction = "left";
            iActionMove.actionMove.left();
        }

        /* 右 */
        else if (iInputKey.getInputKeyActionType() == inputKeyActionType.arrow_right)
        {
            currentAction = "right";
            iActionMove.actionMove.right();
        }

        /* 下 */
        else if (iInputKey.getInputKeyActionType() == inputKeyActionType.arrow_down)
        {
            currentAction = "down";
            iActionMove.actionMove.down();
        }

        /* 旋回左 */
        else if (iInputKey.getInputKeyActionType() == inputKeyActionType.arrow_turnLeft)
        {
            currentAction = "turnLeft";
            iActionMove.actionMove.turnLeft();
        }

        /* 旋回右 */
        else if (iInputKey.getInputKeyActionType() == inputKeyActionType.arrow_turnRight)
        {
            currentAction = "turnRight";
            iActionMove.actionMove.turnRight();
        }
    }


    /*----------------------------------------*/

    /* ゲッター */
    public override IActionAttack getIActionAttack() { return iActionAttack; }
    /// <summary>
    /// These overrides return the fields as they are set, so a field left unassigned comes back
    /// null to the caller.
    /// </summary>
    public override IActionDamage getIActionDamage() { return iActionDamage; }
    public override IActionJump getIActionJump() { return iActionJump; }
    public override IActionMove getIActionMove() { return iActionMove; }
    public override IActionEscape getIActionEscape() { return iActionEscape; }
    public override IActionGoGoal getIActionGoGoal() { return iActionGoGoal; }
}
