/*
 * Loads the stage, drives it with simulated keys and fixed engine steps, and then asserts on the
 * player's Transform, manager flags and spawned bullets. Each test calls loadStage, and the enemy
 * tests call loadStage(true) and read s.enemySpawn. Time then advances through Input.SetKey,
 * press, hold, run and Engine.Step. The jump checks share apex, which measures one jump's highest
 * y and lets the character land again, so measurements can be chained. The gimmick tests build
 * their pads with pad, placing a trigger box on the player's current position.
 */
using UnityEngine;
using Xunit;
using static build;

/// <summary>
/// The character's actions, through the start's stage: the player under actionManager_ai, the enemy under the same
/// manager, and the other managers that src offers in its place.
/// </summary>
public class ActionTests : emptyScene
{
    [Fact]
    public void arrowKeysMoveRelativeToTheBaseTransformAndNoKeyLeavesTheCharacterIdle()
    {
        stage s = loadStage();
        Transform p = s.player.transform;
        Transform view = s.player.iCameraManager.get3dCamera().transform;
        // Turns the camera so its flattened forward gains a positive x part (checked below), which
        // separates camera-relative motion from plain world z.
        s.player.iCameraManager.setCameraTarget_x(60);
        run(0.1f);
        Vector3 forward = new Vector3(view.forward.x, 0, view.forward.z).normalized;
        // Forward turned a quarter turn about y in the left-handed frame; for example, forward (0,
        // 0, 1) gives right (1, 0, 0).
        Vector3 right = new Vector3(forward.z, 0, -forward.x);
        Assert.True(forward.x > 0.2f);
        Vector3 start = p.position;

        hold(KeyCode.UpArrow, 0.5f);
        Assert.True(Vector3.Dot(p.position - start, forward) > 1.5f);
        // The sideways component must round to 0 at two decimals, so UpArrow alone moves straight
        // along the camera's flattened forward.
        Assert.Equal(0, Vector3.Dot(p.position - start, right), 2);

        // RightArrow stays down through the whole second hold so that both keys act together, and
        // it is released before the idle check.
        Input.SetKey(KeyCode.RightArrow, true);
        Vector3 before = p.position;
        hold(KeyCode.UpArrow, 0.5f);
        Input.SetKey(KeyCode.RightArrow, false);
        Vector3 diagonal = p.position;
        Assert.True(Vector3.Dot(diagonal - before, right) > 1);
        run(0.5f);
        // Assert.Equal goes through Vector3.Equals, which in this stub compares exactly, so the
        // idle character may not drift at all.
        Assert.Equal(diagonal, p.position);
    }

    [Fact]
    public void aJumpRisesFallsAndLandsAndHoldingTheKeyGoesHigher()
    {
        stage s = loadStage();
        Transform p = s.player.transform;
        float ground = p.position.y;
        // A held time of 0 releases Space after the first step, giving the shortest jump as the
        // baseline for the held-key comparison below.
        float pressed = apex(p, 0);
        Assert.True(pressed > ground + 0.3f);
        run(1);
        Assert.InRange(p.position.y, ground - 0.01f, ground + 0.1f);
        Assert.True(s.player.iCharaControl.getIsGround());
        // Once the character has landed, the jump number must read 0 again.
        Assert.Equal(0, s.player.iActionManager.getIActionJump().getJumpBangou());

        // Holding Space for 0.3 s must reach more than 0.1 above the tapped jump's height.
        Assert.True(apex(p, 0.3f) > pressed + 0.1f);

        // A character without a navigation agent jumps as well.
        Object.Destroy(p.GetComponent<UnityEngine.AI.NavMeshAgent>());
        // Unity's Object.Destroy takes effect after the current update, so a short run lets the
        // agent's removal apply before the next jump.
        run(0.1f);
        Assert.True(apex(p, 0) > ground + 0.3f);
    }

    static float apex(Transform p, float held)
    {
        Input.SetKey(KeyCode.Space, true);
        float top = p.position.y;
        // The key is released once t reaches held. With held 0, that happens after the first step;
        // with held 0.3, Space stays down for about 0.3 s plus one frame.
        for (float t = 0; t < 1; t += frame)
        {
            Engine.Step(frame);
            if (t >= held) Input.SetKey(KeyCode.Space, false);
            top = Mathf.Max(top, p.position.y);
        }
        // Lets the character land before returning, so consecutive apex calls each start from the
        // ground.
        run(1);
        return top;
    }

    [Fact]
    public void aDodgeSidestepsWithInvincibilityForItsTime()
    {
        stage s = loadStage();
        Transform p = s.player.transform;
        Vector3 start = p.position;
        muteki guard = p.GetComponent<muteki>();

        press(KeyCode.E);
        // Right after the E press, muteki1 on the character's muteki component must already be
        // true.
        Assert.True(guard.muteki1);
        run(0.5f);
        Assert.True(p.position.x - start.x > 0.5f);
        // The sidestep moves toward +x only, and z must match its start to two decimals.
        Assert.Equal(start.z, p.position.z, 2);
        run(1);
        // After a further second the muteki1 flag has cleared, so it lasts less than 1.5 s in all.
        Assert.False(guard.muteki1);

        start = p.position;
        press(KeyCode.Q);
        run(0.5f);
        // Q mirrors E, sidestepping toward -x.
        Assert.True(start.x - p.position.x > 0.5f);
    }

    [Fact]
    public void theAttackKeyRunsTheAttackStepsAndTheWeaponFiresForward()
    {
        stage s = loadStage();
        Transform bullets = GameObject.Find("bulletList").transform;

        press(KeyCode.Mouse0);
        run(0.2f);
        // The shot appears between 0.2 s and 0.5 s after the click: bulletList has no child at 0.2
        // s and exactly one at 0.5 s.
        Assert.Equal(0, bullets.childCount);
        run(0.3f);
        Assert.Equal(1, bullets.childCount);
        Transform shot = bullets.GetChild(0);
        Assert.Equal("blue", shot.GetComponent<bullet>().team);
        float z = shot.position.z;
        run(0.2f);
        // In 0.2 s the shot must travel more than 2 along +z, and the attack must no longer be
        // playing.
        Assert.True(shot.position.z > z + 2);
        Assert.False(s.player.iActionManager.getIActionAttack().getPlaying());
    }

    [Fact]
    public void theEnemyAimsAtItsTargetThroughAttackTargetAndFires()
    {
        stage s = loadStage(true);
        run(0.1f);
        IAiChara enemy = s.enemySpawn.GetComponentInChildren<IAiChara>();
        // Moves the enemy's parent to 3 along x, 1 below and 3 along z from the player, then turns
        // the enemy toward the player.
        enemy.transform.parent.position = s.player.transform.position + new Vector3(3, -1, 3);
        enemy.iCharaControl.setCharaDirection(s.player.transform.position - enemy.transform.position);
        var attack = (actionAttackAiAnim)enemy.iActionManager.getIActionAttack().actionAttack;

        // Steps at most 600 frames until attackTarget holds a target; the bound keeps a broken aim
        // from hanging the test, and the next assert reports it.
        for (int i = 0; i < 600 && attack.attackTarget.GetComponent<attackTarget>().target == null; i++) Engine.Step(frame);
        Assert.Equal(s.player.gameObject, attack.attackTarget.GetComponent<attackTarget>().target);
        Engine.Step(frame);
        // Passing true lets GetComponentInChildren also find a bullet on an inactive child.
        bullet shot = GameObject.Find("bulletList").GetComponentInChildren<bullet>(true);
        Assert.Equal("red", shot.team);
        Vector3 toPlayer = s.player.transform.position - shot.transform.position;
        // The red shot's forward must lie within 20 degrees of the direction to the player.
        Assert.True(Vector3.Angle(toPlayer, shot.transform.forward) < 20);

        // A target lost while the attack fires ends the attack.
        for (int i = 0; i < 900 && attack.attackExe != 6; i++) Engine.Step(frame);
        // Clearing both searchFlg and target on enemyAiBase takes the target away; within one
        // second attackExe must be back to 0.
        enemy.IAi.enemyAiBase.searchFlg = false;
        enemy.IAi.enemyAiBase.target = null;
        run(1);
        Assert.Equal(0, attack.attackExe);
        Assert.False(enemy.iActionManager.getIActionAttack().getPlaying());
    }

    [Fact]
    public void aPredictingEnemyAimsAheadOfAMovingTarget()
    {
        stage s = loadStage(true);
        run(0.1f);
        IAiChara enemy = s.enemySpawn.GetComponentInChildren<IAiChara>();
        enemy.IAi.enemyAiBase.target = s.player.gameObject;
        var attack = (actionAttackAiAnim)enemy.iActionManager.getIActionAttack().actionAttack;
        attack.attackSakiyomiFlg = true;
        // Holds the coin flip that lets the prediction act (randomValue 0) for the test.
        typeof(actionAttackAiAnim).GetField("randomTime", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(attack, 10f);

        Input.SetKey(KeyCode.RightArrow, true);
        run(0.1f);
        // The player moves right while fire is called twice, 0.1 s apart; the aim point must then
        // lie more than 0.1 further along +x than the player.
        attack.fire();
        run(0.1f);
        attack.fire();
        Input.SetKey(KeyCode.RightArrow, false);
        Assert.True(attack.attackTarget.position.x > s.player.transform.position.x + 0.1f);
    }

    [Fact]
    public void aJumpKeyBuiltOnSetInputKeyAction_jumpJumpsAndItsOneShotJumpsOnce()
    {
        stage s = loadStage();
        // The cast throws InvalidCastException if the player's current input set is of another
        // type.
        var keys = (inputSetManagerPlayer3)s.player.iInputManager.getCurrentInputSetMnager();
        iInputKey jumpKey = keys.getInputSetKey("jump");
        var oneShot = jumpKey.gameObject.AddComponent<SetInputKeyAction_jump>();
        oneShot.playing = true;
        oneShot.inputKeyState = jumpKey.inputKey.inputKeyState;
        // The new SetInputKeyAction_jump takes over the old key state and is marked playing, so
        // the ordinary Space jump below now goes through it.
        jumpKey.inputKey = oneShot;
        Transform p = s.player.transform;
        float ground = p.position.y;

        Assert.True(apex(p, 0) > ground + 0.3f);
        run(1);
        s.player.iInputManager.setJumpOneShote(true);
        run(0.2f);
        Assert.True(p.position.y > ground + 0.3f);
        // After setJumpOneShote(true) the player must be airborne within 0.2 s, and the
        // component's jumpOneShote flag must be cleared again.
        Assert.False(oneShot.jumpOneShote);
    }

    /// <summary>
    /// A pad: a trigger with its GimmickManager, the trigger that decides when it acts, and what it does.
    /// </summary>
    static T pad<T>(string gimmickName, Vector3 at) where T : GimmickBehavior
    {
        var g = obj(gimmickName, null, at.x, at.y, at.z);
        g.layer = layer("gimmick");
        var box = g.add<BoxCollider>();
        box.isTrigger = true;
        // A 2x2x2 trigger centred on at, so a pad placed at the player's position overlaps the
        // player.
        box.size = new Vector3(2, 2, 2);
        var gimmick = g.add<GimmickManager>();
        gimmick.gimmickName = gimmickName;
        gimmick.gimmickTrigger = g.add<GimmickTrigger>();
        // Auto trigger type, so the pad acts without a key; tests switch it to click or add
        // gimmickTrigger2Type afterwards.
        gimmick.gimmickTrigger.gimmickTriggerType = gimmickTriggerType.auto;
        gimmick.gimmickBehavior = g.add<T>();
        g.add<IGimmickManager>().gimmickManager = gimmick;
        return (T)gimmick.gimmickBehavior;
    }

    [Fact]
    public void aJumpPadForcesAStrongerJumpAlongItsDirection()
    {
        stage s = loadStage();
        Transform p = s.player.transform;
        var jumpDai = pad<JumpDai>("jumpDai", p.position);
        jumpDai.speed = 6;
        jumpDai.verticleSpeed = 12;
        jumpDai.direction = new Vector3(1, 0, 0);
        run(0.1f);
        // After 0.1 s the player's gimmick list must hold exactly this pad.
        Assert.Single(s.player.iGimmickListManager.getGimmickList());
        Vector3 start = p.position;

        float top = apex(p, 0);
        Assert.True(top > start.y + 1);
        // The forced jump must rise over 1 and carry the player more than 2 along the pad's +x
        // direction.
        Assert.True(p.position.x - start.x > 2);

        // On a click pad, only a jump after the "action1" key is forced.
        jumpDai.transform.position = p.position;
        jumpDai.GetComponent<GimmickTrigger>().gimmickTriggerType = gimmickTriggerType.click;
        run(0.1f);
        start = p.position;
        // Without the key press, the jump on a click pad stays below start plus 1.
        Assert.True(apex(p, 0) < start.y + 1);
        jumpDai.transform.position = p.position;
        run(0.1f);
        press(KeyCode.Return);
        Assert.True(apex(p, 0) > start.y + 1);

        // A ground-only pad forces the jump of a character that stands on it.
        jumpDai.transform.position = p.position;
        jumpDai.GetComponent<GimmickTrigger>().gimmickTriggerType = gimmickTriggerType.auto;
        jumpDai.GetComponent<GimmickTrigger>().gimmickTrigger2Type = gimmickTrigger2Type.jimen;
        run(0.1f);
        start = p.position;
        Assert.True(apex(p, 0) > start.y + 1);
    }

    [Fact]
    public void aTurnPadTurnsTheCharacterAroundAtTakeOff()
    {
        stage s = loadStage();
        Transform p = s.player.transform;
        pad<TurnDai>("turnDai", p.position);
        run(0.1f);
        float z = p.position.z;

        press(KeyCode.Space);
        run(0.2f);
        // A dot below -0.99 with world forward means the player faces -z within 0.2 s of take-off.
        Assert.True(-Vector3.Dot(p.forward, Vector3.forward) > 0.99f);
        run(1);
        Assert.True(p.position.z < z - 0.5f);
    }

    [Fact]
    public void aStopPadWithTheLeftMouseButtonStartsTheAutoRunToTheRight()
    {
        stage s = loadStage();
        Transform p = s.player.transform;
        // range is set to 2 on the returned StopDai.
        pad<StopDai>("stopDai", p.position).range = 2;
        run(0.1f);
        float x = p.position.x;

        press(KeyCode.Mouse0);
        run(0.5f);
        Assert.True(p.position.x > x + 1);
    }

    [Fact]
    public void pressingJumpInTheAirBeforeAWallJumpsOffIt()
    {
        stage s = loadStage();
        Transform p = s.player.transform;
        // A 4x4x1 box centred at z 1.6, so its near face is at z 1.1.
        obj("wall", null, 0, 1, 1.6f).add<BoxCollider>().size = new Vector3(4, 4, 1);

        press(KeyCode.Space);
        run(0.1f);
        // The second Space press comes 0.1 s after the first, while the player is still in the
        // air.
        press(KeyCode.Space);
        run(0.05f);
        Assert.True(-Vector3.Dot(p.forward, Vector3.forward) > 0.99f);
        // Within 0.05 s the player must face -z, and the jump number must read 1.
        Assert.Equal(1, s.player.iActionManager.getIActionJump().getJumpBangou());
    }

    [Fact]
    public void aLockStopsTheActionsAndATimedLockReleasesThem()
    {
        stage s = loadStage();
        Transform p = s.player.transform;
        Vector3 start = p.position;

        s.player.iActionManager.setRock(true);
        hold(KeyCode.UpArrow, 0.3f);
        // Under setRock(true), holding UpArrow must leave the position exactly unchanged.
        Assert.Equal(start, p.position);

        s.player.iActionManager.setTimeRock(true, 0.5f);
        s.player.iActionManager.setRock(true);
        hold(KeyCode.UpArrow, 0.3f);
        Assert.Equal(start, p.position);
        // The lock from setTimeRock(true, 0.5f) still holds for the first 0.3 s. By the end of the
        // next 0.5 s, which is 0.8 s in all, it must have released, and the player must have moved
        // over 0.5 along +z.
        hold(KeyCode.UpArrow, 0.5f);
        Assert.True(p.position.z > start.z + 0.5f);
    }
}
