/*
 * Swaps the action manager of the player or of a spawned enemy with useManager and checks that
 * input still becomes action. Under actionManager2 that means moving and attacking; under
 * ActionManager1 it means moving, turning, jumping, walking to a goal, escaping and a jump attack,
 * and the sphere jump is checked in place of the pushing one. enemyDoing fixes the action name the
 * enemy's AI picks in both of its states. aiKey builds an AI key of a given action type, read
 * under its name, and puts it first in the set's key list.
 */
using UnityEngine;
using Xunit;
using static build;

/// <summary>
/// The actions under the other managers src offers: actionManager2 for the player, ActionManager1 and
/// actionManager_ai for the enemy, whose AI presses the key named by its action.
/// </summary>
public class ManagerTests : emptyScene
{
    /// <summary>
    /// The spawned enemy, its AI set to name one action whatever its state.
    /// </summary>
    static IAiChara enemyDoing(stage s, string action)
    {
        // A short run comes before the enemy is looked up under the spawner.
        run(0.1f);
        IAiChara e = s.enemySpawn.GetComponentInChildren<IAiChara>();
        e.IAi.enemyAiBase.searchFlg = false;
        e.IAi.enemyAiBase.target = null;
        var select = (selectAiState)e.IAi.enemyAiBase.iSelectAiState.selectAiStateBase;
        // Both the normal and the battle state get aiGuard, as their current and initial type, and
        // the same action name, so either state asks for that action.
        foreach (aiStateBase state in new aiStateBase[] { select.normalAi, select.battleAi })
        {
            state.iniAiActionType = aiType.aiGuard;
            state.setAiType(aiType.aiGuard);
            state.aiAction = action;
        }
        return e;
    }

    /// <summary>
    /// The chain runs from iInputKey to an inputKeyActionAi of the given type, which keeps its own
    /// InputKeyState and reads the AI's key through SetInputAi under aiKeyName. Insert at 0 puts
    /// the new key ahead of the existing ones.
    /// </summary>
    static iInputKey aiKey(IAiChara e, string name, inputKeyActionType type)
    {
        var keys = (inputSetAi)e.iInputManager.getCurrentInputSetMnager();
        var g = obj(name, keys.gameObject);
        var k = g.add<iInputKey>();
        var action = g.add<inputKeyActionAi>();
        k.inputKey = action;
        action.inputKeyActionType = type;
        action.inputKeyState = g.add<InputKeyState>();
        action.setInputAi = g.add<SetInputAi>();
        action.setInputAi.inputSetAi = keys;
        action.setInputAi.aiKeyName = name;
        keys.iInputkeyList.Insert(0, k);
        return k;
    }

    /// <summary>
    /// Holding UpArrow for 0.5 s moves the player more than 1.5 in z, and it stays put for 0.3 s
    /// after release. One Mouse0 press leaves exactly one child under bulletList 0.6 s later.
    /// </summary>
    [Fact]
    public void underActionManager2TheArrowsMoveAndTheAttackKeyAttacks()
    {
        stage s = loadStage();
        useManager<actionManager2>(s.player);
        Vector3 start = s.player.transform.position;

        hold(KeyCode.UpArrow, 0.5f);
        Assert.True(s.player.transform.position.z > start.z + 1.5f);
        start = s.player.transform.position;
        run(0.3f);
        Assert.Equal(start, s.player.transform.position);

        press(KeyCode.Mouse0);
        run(0.6f);
        Assert.Equal(1, GameObject.Find("bulletList").transform.childCount);
    }

    /// <summary>
    /// arrow_up moves the enemy more than 1 unit along its facing, within 5 degrees.
    /// arrow_turnRight needs the added key and turns its yaw by more than 5 degrees. jump has no
    /// effect while setRock is true and, once cleared, lifts the enemy more than 0.2 within 0.3 s.
    /// </summary>
    [Fact]
    public void underActionManager1TheAisFirstKeyMovesTurnsAndJumps()
    {
        stage s = loadStage(true);
        IAiChara e = enemyDoing(s, "arrow_up");
        useManager<ActionManager1>(e);
        Transform t = e.transform;
        Vector3 start = t.position;
        run(0.5f);
        Assert.True(Vector3.Distance(start, t.position) > 1);
        Assert.True(Vector3.Angle(t.position - start, t.forward) < 5);

        aiKey(e, "arrow_turnRight", inputKeyActionType.arrow_turnRight);
        // Calling enemyDoing again only renames the action, after another 0.1 s run.
        enemyDoing(s, "arrow_turnRight");
        float yaw = t.eulerAngles.y;
        run(0.5f);
        Assert.True(Mathf.DeltaAngle(yaw, t.eulerAngles.y) > 5);

        enemyDoing(s, "jump");
        float y = t.position.y;
        e.iActionManager.setRock(true);
        run(0.3f);
        Assert.Equal(y, t.position.y, 2);
        e.iActionManager.setRock(false);
        float top = y;
        // The peak is sampled every frame, since the enemy may have landed again by the end of 0.3
        // s.
        for (float i = 0; i < 0.3f; i += frame) { Engine.Step(frame); top = Mathf.Max(top, t.position.y); }
        Assert.True(top > y + 0.2f);
    }

    [Fact]
    public void underActionManager1TheGoalKeyWalksToTheGoalAndStopsNearIt()
    {
        stage s = loadStage(true);
        IAiChara e = enemyDoing(s, "goGoal");
        // The goal action and its facade are built on a child of the action manager's object and
        // wired into the manager before the run. With the goal at (20, 0, 20) and moveSpeed 4, the
        // enemy ends 1 to 2.5 away on the ground plane after 15 s and then stays still.
        var manager = useManager<ActionManager1>(e);
        aiKey(e, "goGoal", inputKeyActionType.goGoal);
        var g = obj("goGoal", e.iActionManager.gameObject);
        manager.iActionGoGoal = g.add<IActionGoGoal>();
        var goal = manager.iActionGoGoal.actionGoGoal = g.add<ActionGoGoal>();
        goal.iChara = e;
        goal.modelManager = e.iModelManager.modelManager;
        goal.moveSpeed = 4;
        goal.goal = obj("goal", null, 20, 0, 20);

        run(15);
        Vector3 flat = e.transform.position - goal.goal.transform.position;
        flat.y = 0;
        Assert.InRange(flat.magnitude, 1, 2.5f);
        Vector3 stop = e.transform.position;
        run(0.5f);
        Assert.Equal(stop, e.transform.position);
    }

    [Fact]
    public void theEscapeKeyRunsTheEscapeUntilTheEnemyVanishesUnderEitherAiManager()
    {
        // Runs once with the default manager and once with ActionManager1. Within 1 s the escape
        // has started, the current model's BoxCollider is off, and the search priority's
        // kyouseiTarget points at escapeCubeObj. By 6 s the enemy's parent is inactive and the
        // spawner's count is back to 0.
        foreach (bool one in new[] { false, true })
        {
            stage s = loadStage(true);
            IAiChara e = enemyDoing(s, "escape");
            if (one) useManager<ActionManager1>(e);
            var escape = e.iActionManager.getIActionEscape().actionEscape;
            run(1);
            Assert.True(escape.escapeStartFlg);
            Assert.False(e.iModelManager.getCurrentModel().atariHantei.GetComponent<BoxCollider>().enabled);
            Assert.Equal(escape.escapeCubeObj, escape.searchPriority.GetComponent<kyouseiTarget>().target);
            run(5);
            Assert.False(e.transform.parent.gameObject.activeSelf);
            Assert.Equal(0, s.enemySpawn.spawnSuu);
        }

        // A model without a hit box flees as well.
        stage other = loadStage(true);
        IAiChara noHitBox = enemyDoing(other, "escape");
        // With atariHantei set to null, the escape still starts.
        noHitBox.iModelManager.getCurrentModel().atariHantei = null;
        run(1);
        Assert.True(noHitBox.iActionManager.getIActionEscape().actionEscape.escapeStartFlg);
    }

    [Fact]
    public void underActionManager1TheJumpAttackRunsItsStepsAndFires()
    {
        stage s = loadStage(true);
        // The attack becomes an actionJumpAttack with one skill that has 0.1 s before and 0.1 s
        // after. After 0.1 s the manager is locked, the lock is released within 0.5 s, and one
        // bullet exists.
        IAiChara e = enemyDoing(s, "attack");
        e.IAi.enemyAiBase.target = s.player.gameObject;
        useManager<ActionManager1>(e);
        var attack = e.iActionManager.getIActionAttack();
        var jumpAttack = attack.gameObject.AddComponent<actionJumpAttack>();
        jumpAttack.iChara = e;
        attack.actionAttack = jumpAttack;
        var skill = obj("skill0", e.iSkillManager.gameObject).add<skill>();
        skill.maeTime = 0.1f;
        skill.atoTime = 0.1f;
        e.iSkillManager.skillManager.skillList.Add(skill);
        run(0.1f);
        Assert.True(e.iActionManager.actionManager.rock);
        bool released = false;
        // The loop stops on the first frame that frees the lock, and stops after 0.5 s in any
        // case.
        for (float t = 0; t < 0.5f && !released; t += frame)
        {
            Engine.Step(frame);
            released = !e.iActionManager.actionManager.rock;
        }
        Assert.True(released);
        Assert.Equal(1, GameObject.Find("bulletList").transform.childCount);
    }

    [Fact]
    public void theSphereJumpRisesAndLandsInPlaceOfThePushingOne()
    {
        stage s = loadStage();
        IActionJump jump = s.player.iActionManager.getIActionJump();
        // ActionJump_Sphere borrows the pushing jump's actionCheck and replaces it on the facade.
        // With verticalSpeed 6, a Space press lifts the player more than 0.3 within 0.2 s. After
        // 1.5 s more the player is within 0.1 of the ground height and jumpBangou is back to 0.
        var sphere = jump.gameObject.AddComponent<ActionJump_Sphere>();
        sphere.iChara = s.player;
        sphere.actionCheck = jump.actionJump.actionCheck;
        sphere.verticalSpeed = 6;
        sphere.tyakutiTime = 0.2f;
        jump.actionJump = sphere;
        // A short run comes first, so ground is read as the resting height.
        run(0.1f);
        float ground = s.player.transform.position.y;

        press(KeyCode.Space);
        run(0.2f);
        Assert.True(s.player.transform.position.y > ground + 0.3f);
        run(1.5f);
        Assert.InRange(s.player.transform.position.y, ground - 0.01f, ground + 0.1f);
        Assert.Equal(0, sphere.jumpBangou);
    }
}
