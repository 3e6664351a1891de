/*
 * Runs an AI character's actions as a multicast delegate pipeline. Each call first decides what to
 * register, then invokes every registered method and removes those returning true. decisionAction
 * reads each component's checkExe and registers at most one new entry by priority. On death or
 * damage it clears the pipeline; otherwise the order is kaihi, escape, jump, attack, then an arrow
 * move or taiki. The jumpDai and stopDai gimmick checks sit between escape and jump without ending
 * the chain. Entries persist across calls until they report completion, so several can run
 * together; damageStop sets rock, which halts action before any of this.
 */
using System;
using UnityEngine;


public class actionManager_ai : ActionManagerBase
{
    public IChara iChara;

    /****** 各機能 ******/
    public IActionMove iActionMove;
    public IActionEscape iActionEscape;
    public IActionGoGoal iActionGoGoal;
    public IActionAttack iActionAttack;
    public IActionDamage iActionDamage;
    public IActionJump iActionJump;
    public iActionKaihi iActionKaihi;

    //タイプ
    public bool actionTypeFlg;

    /** 現在の動作がtrueを返したらcurrenActionパイプラインから削除 **/
    public delegate bool CurrentAction();
    /// <summary>
    /// Null means nothing is registered; each registered method runs once per action call until it
    /// returns true.
    /// </summary>
    public CurrentAction currentAction;

    /** 更新時に呼び出す実行したい動作 **/
    private bool jumpFlg;
    /// <summary>
    /// Recomputed from each component's checkExe at the start of every decisionAction call.
    /// </summary>
    private bool kaihiFlg;
    private bool attackFlg;
    private bool moveFlg;
    private bool escapeFlg;

    private inputKeyActionType arrowKey;

    /// <summary>
    /// GetInvocationList returns a new array, so action iterates a snapshot and removing an entry
    /// mid-loop does not disturb the loop.
    /// </summary>
    Delegate[] currentActionList;

    /*----------------------------------------*/

    /* 初期化 */
    public override void ini()
    {
        // Only the escape, jump and attack components get ini here; the pipeline is emptied after
        // them.
        iActionEscape.ini();
        iActionJump.ini();
        iActionAttack.ini();

        currentAction = null;
    }


    public override void action()
    {
        if (rock)
        {
            // Returning before the Clear keeps the names from the last unlocked call in
            // currentActionName.
            return;
        }

        currentActionName.Clear();

        /* 現在の行動を決定 */
        decisionAction();

        /* 現在の動作を行う */
        if (currentAction == null)
        {
            // Reached when nothing was pending and decisionAction registered nothing, as after
            // death or damage set the pipeline to null. taiki is called directly here, not
            // registered.
            iActionMove.taiki();
            return;
        }

        currentActionList = currentAction.GetInvocationList();

        CurrentAction data;
        foreach (Delegate d in currentActionList)
        {
            data = (CurrentAction)d;

            // Target is the object owning the method, not the method's name, so two actions of one
            // component add the same text.
            currentActionName.Add(data.Target.ToString());

            //実行中の動作により終了したかどうか検出
            //trueなら終了する
            if (data.Invoke())
            {
                // Removal takes effect on currentAction only; the snapshot being iterated still
                // holds the entry, so the loop goes on unchanged.
                currenActionEnd(data);
            }
        }
    }

    public void currenActionEnd(CurrentAction a)
    {
        // Delegate removal matches target and method. Removing the last entry makes currentAction
        // null, so the next call falls to taiki unless something new is registered.
        currentAction -= a;
    }


    public void setCurrentAction(CurrentAction setCurrentAction)
    {
        if (currentAction != null)
        {

            /* すでに登録されていないかチェック */
            currentActionList = currentAction.GetInvocationList();

            for (int i = 0; i < currentActionList.Length; i++)
            {
                // Duplicates are matched by Method alone, ignoring Target. For example, if jump is
                // still pending and jumpFlg is true again, no second jump is added.
                if (currentActionList[i].Method == setCurrentAction.Method)
                {
                    return;
                }
            }
        }
        // Combining appends, so invocation order follows registration order.
        currentAction += setCurrentAction;
    }


    /******* 各デリゲートに条件の判定を行い登録する *******/
    public void decisionAction()
    {
        /* ジャンプ */
        jumpFlg = iActionJump.checkExe();

        //回避
        kaihiFlg = iActionKaihi.checkExe();

        /* 攻撃 */
        attackFlg = iActionAttack.checkExe();

        /* 十字ボタン */
        moveFlg = iActionMove.checkExe();

        /* 回避 */
        escapeFlg = iActionEscape.checkExe();

        //死亡中と被弾中
        if (iChara.charaBase.deathFlg || iChara.charaBase.damageFlg)
        {
            //動作中の行動を消す
            currentAction = null;
            // Returning here also skips the gimmick checks, so action sees a null pipeline and
            // calls taiki.
            return;
        }



        //回避
        if (kaihiFlg)
        {
            // Any kaihi key other than right or left registers nothing but still skips every lower
            // priority this tick.
            inputKeyActionType keyAction = iChara.iInputManager.getCurrentInputKey().kaihiInputKeyAction;

            if (keyAction == inputKeyActionType.kaihi_right)
            {
                // The kaihi component is fetched through the inherited iActionManager getter, not
                // through the iActionKaihi field whose checkExe set kaihiFlg.
                setCurrentAction(new CurrentAction(iActionManager.getIActionKaihi().actionKaihi.kaihiRight));
            }
            else if (keyAction == inputKeyActionType.kaihi_left)
            {
                setCurrentAction(new CurrentAction(iActionManager.getIActionKaihi().actionKaihi.kaihiLeft));
            }
            return;
        }


        if (escapeFlg)
        {
            /* 回避行動を実行＆以降の行動禁止 */
            setCurrentAction(new CurrentAction(iActionEscape.escape));
            return;
        }

        /************* ギミック *************/
        if (iChara.iGimmickListManager)
        {
            //ジャンプ台
            GimmickManager jumpDaiGimmickManager = iChara.iGimmickListManager.getGimmickManager("jumpDai");
            // A triggered jumpDai does not return: the forced jump is set, and jump, attack and
            // movement are still evaluated in the same call.
            if (jumpDaiGimmickManager &&
                jumpDaiGimmickManager.gimmickTrigger.check(iChara.gameObject))
            {
                /* ジャンプ台使用 */
                actionTypeFlg = true;
                ActionJump_pushing jump = iActionManager.getIActionJump().actionJump as ActionJump_pushing;
                jump.setForcedJump(jumpDaiGimmickManager.gimmickBehavior.gameObject);
            }

            //落ちないダイ
            GimmickManager stopDaiGimmickManager = iChara.iGimmickListManager.getGimmickManager("stopDai");
            if (stopDaiGimmickManager)
            {
                StopDai stopDai = stopDaiGimmickManager.gimmickBehavior as StopDai;
                // All three must hold: the behavior casts to StopDai, its check passes for the
                // character's object, and keySet reports MouseL down.
                if (stopDai &&
                    stopDai.GetComponent<StopDai>().check(iChara.charaBase.gameObject) &&
                    keySet.GetKeyDown("MouseL")
                    )
                {
                    /* 落ちないダイ使用 */
                    inputSetManagerPlayer3 inputSetManager = iChara.iInputManager.getCurrentInputSetMnager() as inputSetManagerPlayer3;

                    // Only when the current input set is an inputSetManagerPlayer3 is the
                    // right-move key told to auto run; actionTypeFlg is cleared either way.
                    if (inputSetManager != null)
                    {
                        /* クリックしたら右への移動 */
                        inputKeyArrow2 inputKeyArrow = inputSetManager.getInputSetKey("action_move_right")
                            .GetComponent<inputKeyArrow2>();
                        if (inputKeyArrow != null)
                        {
                            inputKeyArrow.onAutoRun();
                        }
                    }

                    actionTypeFlg = false;
                }
            }

        }

        // Jump, attack and moves are exclusive within one call, but earlier entries persist, so a
        // jump still pending can run alongside a newly registered move.
        if (jumpFlg)
        {
            /* ジャンプ行動を実行 */
            setCurrentAction(new CurrentAction(iActionJump.jump));
            return;
        }

        if (attackFlg)
        {
            /* 攻撃行動を実行 */
            setCurrentAction(new CurrentAction(iActionAttack.attack));
            return;
        }

        //十字ボタンの行動
        if (moveFlg)
        {
            // An arrowInputKeyAction value that matches no branch registers nothing.
            arrowKey = iChara.iInputManager.getCurrentInputKey().arrowInputKeyAction;

            //入力される値によって行動を分岐
            if (arrowKey == inputKeyActionType.arrow_upLeft)
            {
                setCurrentAction(new CurrentAction(iActionMove.upLeft));
            }
            else if (arrowKey == inputKeyActionType.arrow_upRight)
            {
                setCurrentAction(new CurrentAction(iActionMove.upRight));
            }
            else if (arrowKey == inputKeyActionType.arrow_downRight)
            {
                setCurrentAction(new CurrentAction(iActionMove.downRight));
            }
            else if (arrowKey == inputKeyActionType.arrow_downLeft)
            {
                setCurrentAction(new CurrentAction(iActionMove.downLeft));
            }
            else if (arrowKey == inputKeyActionType.arrow_up)
            {
                setCurrentAction(new CurrentAction(iActionMove.up));
            }
            else if (arrowKey == inputKeyActionType.arrow_left)
            {
                setCurrentAction(new CurrentAction(iActionMove.left));
            }
            else if (arrowKey == inputKeyActionType.arrow_right)
            {
                setCurrentAction(new CurrentAction(iActionMove.right));
            }
            else if (arrowKey == inputKeyActionType.arrow_down)
            {
                setCurrentAction(new CurrentAction(iActionMove.down));
            }
            else if (arrowKey == inputKeyActionType.arrow_turnLeft)
            {
                setCurrentAction(new CurrentAction(iActionMove.turnLeft));
            }
            else if (arrowKey == inputKeyActionType.arrow_turnRight)
            {
                setCurrentAction(new CurrentAction(iActionMove.turnRight));
            }
        }
        else
        {
            /* 待機行動を実行 */
            setCurrentAction(new CurrentAction(iActionMove.taiki));
        }
    }

    /***
     * キャラクターが硬直状態になった
     **/
    public override void damageStop()
    {
        /* 硬直状態に移行 */
        rock = true;
    }

    /*---------------------------------------*/
    /* ゲッター */
    public override IActionJump getIActionJump() { return iActionJump; }
    public override IActionDamage getIActionDamage() { return iActionDamage; }
    public override IActionAttack getIActionAttack() { return iActionAttack; }
    public override IActionMove getIActionMove() { return iActionMove; }
    public override iActionKaihi getIActionKaihi() { return iActionKaihi; }
    public override IActionGoGoal getIActionGoGoal() { return iActionGoGoal; }
    public override IActionEscape getIActionEscape() { return iActionEscape; }
    /// <summary>
    /// Drops the whole pipeline at once, where currenActionEnd removes a single entry.
    /// </summary>
    public override void currentActionEnd() { currentAction = null; }
}
