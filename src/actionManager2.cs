/*
 * Each frame, action() chooses actions from input and runs them as a queue held in a multicast
 * delegate. decisionAction asks the attack and move components whether they may run and adds the
 * matching delegate. setCurrentAction skips any delegate whose method is already queued. Each
 * queued delegate is called in turn and removed when it returns true. With nothing queued, the
 * move component idles. While rock is set, none of this happens.
 */
using UnityEngine;

public class actionManager2 : ActionManagerBase
{
    public CurrentAction currentAction;

    public IChara iChara;
    public IActionMove iActionMove;
    public IActionAttack iActionAttack;
    public IActionGoGoal iActionGoGoal;
    public IActionDamage iActionDamage;
    public IActionRevival iActionRevival;
    public iActionKaihi iActionKaihi;
    public IActionJump iActionJump;
    public IActionDeath iActionDeath;
    /// <summary>
    /// A true result means the action has finished and should leave the queue.
    /// </summary>
    public delegate bool CurrentAction();
    private bool actionMoveFlg;
    private bool attackFlg;

    public override void action()
    {
        if (rock)
        {
            return;
        }
        decisionAction();
        // A delegate left with no entries is null, so this is the empty-queue case.
        if(currentAction==null)
        {
            iActionMove.taiki();
            return;
        }
        // GetInvocationList returns an array taken before the loop, so removing finished delegates
        // inside the loop does not disturb the iteration.
        foreach (CurrentAction act in currentAction.GetInvocationList())
        {
            if (act())
            {
                currenActionEnd(act);
            }
        }
    }

    public void currenActionEnd(CurrentAction a)
    {
        // Removing the last remaining delegate leaves currentAction null.
        currentAction -= a;
    }

    public void setCurrentAction(CurrentAction setCurrentAction)
    {
        if (currentAction != null)
        {
            foreach (CurrentAction act in currentAction.GetInvocationList())
            {
                // Only the method is compared, not the target object. An attack already queued
                // keeps running, and later passing checks do not restart it until it returns true.
                if (act.Method == setCurrentAction.Method)
                {
                    return;
                }
            }
        }
        currentAction += setCurrentAction;
    }

    public void decisionAction()
    {
        actionMoveFlg = false;
        actionMoveFlg = iActionMove.checkExe();

        // The attack is added before movement, so when both are new in the same frame the attack
        // runs first.
        attackFlg = iActionAttack.checkExe();
        if (attackFlg)
        {
            setCurrentAction(iActionAttack.attack);
        }
        if (actionMoveFlg)
        {
            // The current input set must be an inputSetManagerPlayer3, because its key is read
            // without a null check.
            inputSetManagerPlayer3 inputSetManager = iChara.iInputManager.getCurrentInputSetMnager() as inputSetManagerPlayer3;
            // At most one direction is added per frame, and an unmatched value adds none.
            // Directions queued on earlier frames stay until they return true, so several can be
            // queued at once.
            if (inputSetManager.currentInputKey.arrowInputKeyAction == inputKeyActionType.arrow_taiki)
            {
                setCurrentAction(iActionMove.taiki);
            }
            else if (inputSetManager.currentInputKey.arrowInputKeyAction == inputKeyActionType.arrow_upLeft)
            {
                setCurrentAction(iActionMove.upLeft);
            }
            else if (inputSetManager.currentInputKey.arrowInputKeyAction == inputKeyActionType.arrow_upRight)
            {
                setCurrentAction(iActionMove.upRight);
            }
            else if (inputSetManager.currentInputKey.arrowInputKeyAction == inputKeyActionType.arrow_downRight)
            {
                setCurrentAction(iActionMove.downRight);
            }
            else if (inputSetManager.currentInputKey.arrowInputKeyAction == inputKeyActionType.arrow_downLeft)
            {
                setCurrentAction(iActionMove.downLeft);
            }
            else if (inputSetManager.currentInputKey.arrowInputKeyAction == inputKeyActionType.arrow_up)
            {
                setCurrentAction(iActionMove.up);
            }
            else if (inputSetManager.currentInputKey.arrowInputKeyAction == inputKeyActionType.arrow_left)
            {
                setCurrentAction(iActionMove.left);
            }
            else if (inputSetManager.currentInputKey.arrowInputKeyAction == inputKeyActionType.arrow_right)
            {
                setCurrentAction(iActionMove.right);
            }
            else if (inputSetManager.currentInputKey.arrowInputKeyAction == inputKeyActionType.arrow_down)
            {
                setCurrentAction(iActionMove.down);
            }
            else if (inputSetManager.currentInputKey.arrowInputKeyAction == inputKeyActionType.arrow_turnLeft)
            {
                setCurrentAction(iActionMove.turnLeft);
            }
            else if (inputSetManager.currentInputKey.arrowInputKeyAction == inputKeyActionType.arrow_turnRight)
            {
                setCurrentAction(iActionMove.turnRight);
            }
        }
    }

    public override void damageStop()
    {
        // Only sets the lock. The lock stays until rock is cleared elsewhere, for example by
        // setTimeRock's timer or actionAttackEnd.
        rock = true;
    }

    public override IActionDamage getIActionDamage()
    {
        return iActionDamage;
    }
    public override IActionMove getIActionMove() { return iActionMove; }
    public override IActionAttack getIActionAttack() { return iActionAttack; }
    public override IActionGoGoal getIActionGoGoal() { return iActionGoGoal; }
    public override IActionRevival getIActionRevival() { return iActionRevival; }
    public override iActionKaihi getIActionKaihi() { return iActionKaihi; }
    public override IActionJump getIActionJump() { return iActionJump; }
    public override IActionDeath getIActionDeath() { return iActionDeath; }
    /// <summary>
    /// Drops every queued action at once.
    /// </summary>
    public override void currentActionEnd() { currentAction = null; }
}
