/*
 * Drives the stage enemy's AI frame by frame and checks what can be seen from outside: whom it
 * targets, which state and distance band it picks, where it moves, what it fires, how it dodges a
 * bullet and how it escapes. Each test starts from enemyAt, which loads the stage, runs it briefly
 * and places the enemy at a chosen offset from the player. Tests then set AI fields directly and
 * advance time with run or single Engine.Step calls before asserting.
 */
using UnityEngine;
using Xunit;
using static build;

/// <summary>
/// The enemy's AI through the stage's enemy: search, states, bands, attack, prediction dodge and escape.
/// </summary>
public class AiTests : emptyScene
{
    /// <summary>
    /// The stage with its enemy spawned and placed at that offset from the player.
    /// </summary>
    static IAiChara enemyAt(out stage s, Vector3 offset)
    {
        // The tenth of a second runs before the enemy is looked up under enemySpawn, so the lookup
        // depends on an enemy child already existing by then.
        s = loadStage(true);
        run(0.1f);
        IAiChara e = s.enemySpawn.GetComponentInChildren<IAiChara>();
        // The parent is moved rather than the enemy, with the enemy's local offset subtracted so
        // that the enemy itself lands on player plus offset. For example, offset (12,0,0) with
        // localPosition (0,1,0) puts the parent at player + (12,-1,0). This only holds while the
        // parent is unrotated and unscaled.
        e.transform.parent.position = s.player.transform.position + offset - e.transform.localPosition;
        return e;
    }

    [Fact]
    public void theEnemyTargetsThePlayerTurnsToItClosesInAndFires()
    {
        IAiChara e = enemyAt(out stage s, new Vector3(12, 0, 0));
        enemyAiBase ai = e.IAi.enemyAiBase;
        // The enemy starts 12 units away with an attack distance of 6, and the last assertion
        // expects it to be more than 3 units closer once a shot exists.
        ai.setAttackDistance(6);
        float start = Vector3.Distance(e.transform.position, s.player.transform.position);

        run(1.5f);
        Assert.Equal(s.player.gameObject, ai.target);
        Assert.Equal(aiStateType.battle, ((selectAiState)ai.iSelectAiState.selectAiStateBase).currentStateType);
        // Facing is measured as the angle between the enemy's forward and the direction to the
        // player, with 15 degrees allowed.
        Assert.True(Vector3.Angle(e.transform.forward, s.player.transform.position - e.transform.position) < 15);

        bullet shot = null;
        // Steps one frame at a time for at most 600 frames and stops at the first bullet under
        // bulletList; the true argument lets inactive bullets count as well.
        for (int i = 0; i < 600 && shot == null; i++)
        {
            Engine.Step(frame);
            shot = GameObject.Find("bulletList").GetComponentInChildren<bullet>(true);
        }
        Assert.NotNull(shot);
        Assert.Equal("red", shot.team);
        Assert.True(Vector3.Distance(e.transform.position, s.player.transform.position) < start - 3);
    }

    [Fact]
    public void theSearchSetsTheTargetsBandFromTheWeaponsRange()
    {
        IAiChara e = enemyAt(out stage s, new Vector3(14, 0, 0));
        enemyAiBase ai = e.IAi.enemyAiBase;
        var band = ai.selectAiTargetDistance.currentAiTargetDistan.GetComponent<aiTargetDistanceBase>();
        // The band limits and the battle state's attack distance are read back right after spawn:
        // long 20, middle 10, short 5, and an attack distance equal to the long limit of 20.
        Assert.Equal((20f, 10f, 5f), (band.longDistance, band.middleDistance, band.shortDistance));
        Assert.Equal(20, ((selectAiState)ai.iSelectAiState.selectAiStateBase).battleAi.attackDis);

        // Each case pairs a distance with its expected band. 25 lies beyond long (20) and still
        // reads long, 14 lies between middle (10) and long and reads middle, and 4 lies under
        // short (5) and reads short.
        foreach (var c in new[] { (25f, targetDistanceType.longDistance), (14f, targetDistanceType.middleDistance), (4f, targetDistanceType.shortDistance) })
        {
            // On each pass the target is forced, the enemy is moved, and searchTime is zeroed, so
            // that the single step that follows is expected to re-evaluate the band.
            e.IAi.enemyAiBase.searchManager.searchPriority.kyouseiTarget.setTarget(s.player.gameObject);
            e.transform.parent.position = s.player.transform.position + new Vector3(c.Item1, 0, 0) - e.transform.localPosition;
            ai.searchManager.searchTime = 0;
            Engine.Step(frame);
            Assert.Equal(c.Item2, band.targetDistanceType);
        }
    }

    [Fact]
    public void withNoTargetTheEnemyRoamsAndItsModelSetUpKeepsItsSelector()
    {
        IAiChara e = enemyAt(out stage s, new Vector3(30, 0, 0));
        Vector3 start = e.transform.position;
        iSelectAiState selector = e.IAi.enemyAiBase.iSelectAiState;
        // Before anything runs, the state selector must be a direct child of the AI object at its
        // origin, and so must the target-distance selector.
        Assert.Equal(e.IAi.enemyAiBase.transform, selector.transform.parent);
        Assert.Equal(Vector3.zero, selector.transform.localPosition);
        Assert.Equal(Vector3.zero, e.IAi.enemyAiBase.selectAiTargetDistance.transform.localPosition);

        run(2);
        Assert.Null(e.IAi.enemyAiBase.target);
        // Any of four roaming actions passes. The test only requires that one of them is current
        // with no target and that the enemy has moved more than 1 unit.
        Assert.Contains(e.IAi.enemyAiBase.action, new[] { "forwardMove", "turnRight_move", "turnLeft_move", "mokutekiti" });
        Assert.True(Vector3.Distance(start, e.transform.position) > 1);

        // Re-initialising the character must keep the very same selector instance, which is
        // compared by reference.
        e.charaBase.iniChara();
        Assert.Same(selector, e.IAi.enemyAiBase.iSelectAiState);
    }

    [Fact]
    public void aBattleMoveWaitsInItsWaitPhaseAndAnUnmatchedRollWaitsForItsWindow()
    {
        IAiChara e = enemyAt(out stage s, new Vector3(0, 0, 8));
        var battle = ((selectAiState)e.IAi.enemyAiBase.iSelectAiState.selectAiStateBase).battleAi;
        var wait = battle.gameObject.add<aiMoveExe_taiki>();
        // The wait move replaces the battle move. Its wait phase is switched on only after 1.2 s
        // of running, and the 0.2 s that follow must report taiki.
        battle.aiMoveExeBase = wait;
        battle.attackDis = 0;
        run(1.2f);
        wait.taikiFlg = true;
        wait.taikiTime = 1;
        run(0.2f);
        Assert.Equal("taiki", e.IAi.enemyAiBase.action);

        var rates = e.IAi.enemyAiBase.selectAiTargetDistance.currentAiTargetDistan.GetComponent<aiDistanceAction>();
        // With time at 0 and all three distance lists emptied, no entry can be chosen, and both
        // calls must fall back to taiki. Calling it twice checks that the result holds beyond the
        // first call.
        rates.time = 0;
        rates.shortDistance.Clear();
        rates.middleDistance.Clear();
        rates.longDistance.Clear();
        Assert.Equal("taiki", rates.battleTargetDistanceMove());
        Assert.Equal("taiki", rates.battleTargetDistanceMove());
    }

    [Fact]
    public void anEnemyThatSeesABulletComingSidestepsIt()
    {
        IAiChara e = enemyAt(out stage s, new Vector3(0, 0, 10));
        // searchFlg is cleared before the shot so that the sideways movement measured below is
        // attributed to the bullet rather than to a search.
        e.IAi.enemyAiBase.searchFlg = false;
        run(0.3f);
        Vector3 before = e.transform.position;
        // The shot starts 6 units in front of the enemy and 0.5 units to its side, and travels
        // along +z, so it passes 0.5 units beside the enemy.
        fire(s, s.player.iWeaponManager.GetComponent<weaponChange>().currentWeapon.GetComponent<weaponBullet>(), e.transform.position + new Vector3(0.5f, 0, -6), Vector3.forward);
        run(0.5f);
        Vector3 moved = e.transform.position - before;
        // More than 0.5 units of x movement within 0.5 s, together with either a running dodge
        // action or the muteki1 flag, counts as a sidestep.
        Assert.True(System.Math.Abs(moved.x) > 0.5f);
        Assert.True(e.iActionManager.getIActionKaihi().getPlaying() || e.GetComponent<muteki>().muteki1);
    }

    [Fact]
    public void afterItsTimeWithATargetTheEnemyFleesUnhittableAwayFromThePlayerAndLeaves()
    {
        IAiChara e = enemyAt(out stage s, new Vector3(10, 0, 0));
        run(0.5f);
        // nowPlay is called on the distance manager after half a second with a target. Half a
        // second later the action must be escape, with escapeStartFlg set.
        e.playerDistanceManager.nowPlay();
        run(0.5f);
        var escape = e.iActionManager.getIActionEscape().actionEscape;
        Assert.Equal("escape", e.IAi.enemyAiBase.action);
        Assert.True(escape.escapeStartFlg);
        // While the enemy escapes, the box collider on the current model's atariHantei is
        // disabled.
        Assert.False(e.iModelManager.getCurrentModel().atariHantei.GetComponent<BoxCollider>().enabled);
        // The cube's position is sampled before the 1 s run and compared with its position
        // afterwards: its distance from the player must grow.
        Vector3 cube = escape.escapeCubeObj.transform.position;
        run(1);
        float before = Vector3.Distance(cube, s.player.transform.position);
        Assert.True(Vector3.Distance(escape.escapeCubeObj.transform.position, s.player.transform.position) > before);
        run(4);
        // After 4 more seconds the enemy's parent object must be inactive.
        Assert.False(e.transform.parent.gameObject.activeSelf);
    }
}
