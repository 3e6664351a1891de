/*
 * Checks one helper component at a time. Each test adds the component to objects made by obj, sets
 * its fields, runs time and compares positions, rotations, activity or materials. near allows a
 * distance of 0.05 by default.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static build;

/// <summary>
/// The small helpers: scenery movers, timed destroy and on/off, the billboard, spawn placement and team colours,
/// ground checks and heights, and the player's test toggles, model growth and state limits.
/// </summary>
public class HelperTests : emptyScene
{
    static void near(Vector3 expected, Vector3 actual, float within = 0.05f)
    {
        // Compares by distance rather than exact equality, and puts both vectors in the failure
        // message.
        Assert.True((expected - actual).magnitude < within, $"expected {expected}, got {actual}");
    }

    [Fact]
    public void theSceneryMoversTurnAndMoveAsTheirCodeSays()
    {
        var spinner = obj("spinner");
        // The spinner starts tipped 90° about x. The expected rotation applies 90° about world up
        // on top of that, so after a second at speed 90 the turn is about the world axis.
        spinner.transform.rotation = Quaternion.Euler(90, 0, 0);
        var spin = spinner.add<rotator>();
        spin.speed = 90;
        spin.direction = Vector3.up;
        var wheel = obj("wheel");
        // The turner rotates a different object, and wheel's y angle is 45 after a second.
        obj("turner").add<rotation>().rotatingObj(wheel, Vector3.up, 45);
        var back = obj("back").add<move>();
        back.direction = Vector3.right;
        // With distance and speed both 2, back reaches x 2 after one second.
        back.distance = back.speed = 2;
        back.returnFlg = true;
        var once = obj("once", null, 0, 0, 5).add<move>();
        once.direction = Vector3.right;
        once.distance = once.speed = 2;
        var orbit = obj("orbit").add<move_rotation>();
        // Centre (1, 0, 1) at range 2; after a second at speed 90 the orbit sits at (3, 0, 1), two
        // units along +x.
        orbit.basePosObject = obj("centre", null, 1, 0, 1);
        orbit.range = 2;
        orbit.speed = 90;

        run(1);
        Assert.True(Quaternion.Angle(Quaternion.AngleAxis(90, Vector3.up) * Quaternion.Euler(90, 0, 0), spinner.transform.rotation) < 1);
        Assert.Equal(45, wheel.transform.eulerAngles.y, 1);
        near(new Vector3(3, 0, 1), orbit.transform.position);
        run(1.1f);
        // Out to start + direction * distance and back; without returnFlg it stays at the end.
        Assert.InRange(back.transform.position.x, -0.1f, 0.3f);
        Assert.InRange(once.transform.position.x, 2, 2.1f);
    }

    [Fact]
    public void aSpawnersEnemiesStandOnItsCircleAtTheTerrainsHeightInTheirTeamsColour()
    {
        Material red = new Material(), blue = new Material(), none = new Material();
        stage s = loadStage(true, st =>
        {
            // The circlePos2 radius is zeroed and a circlePos of radius 4 is added. Four enemies
            // then stand on the points 4 units out along ±x and ±z.
            st.enemySpawn.GetComponent<circlePos2>().radius = 0;
            st.enemySpawn.gameObject.add<circlePos>().radius = 4;
            st.enemySpawn.spawnSuuMax = 4;
            st.enemySpawn.inputSpawnTime = 0.05f;
            var ground = obj("terrain").add<Terrain>();
            ground.height = 3;
            // terrainHeight reads the terrain's height of 3, which becomes each spawn's y.
            st.enemySpawn.gameObject.add<terrainHeight>().terrain = ground;
            materialChange body = st.enemySpawn.enemyList[0].GetComponentInChildren<materialChange>(true);
            body.red_material = red;
            body.blue_material = blue;
            body.no_material = none;
            // The enemy prefab's materialChange gets three materials. Each spawned body and its
            // damageEffect baseColor end up with red.
            body.gameObject.add<damageEffect>();
        });
        run(0.3f);
        var places = new List<Vector3>();
        foreach (enemyChara e in s.enemySpawn.GetComponentsInChildren<enemyChara>())
        {
            places.Add(e.transform.parent.position);
            GameObject body = e.iChara.iModelManager.getCurrentModel().modelMesh[0];
            Assert.Same(red, body.GetComponent<Renderer>().material);
            Assert.Same(red, body.GetComponent<damageEffect>().baseColor);
        }
        Assert.Equal(4, places.Count);
        foreach (Vector3 p in new[] { new Vector3(0, 3, 4), new Vector3(4, 3, 0), new Vector3(0, 3, -4), new Vector3(-4, 3, 0) })
            Assert.Contains(places, q => (q - p).magnitude < 0.01f);
    }

    [Fact]
    public void timedAndStartingHelpersDestroyHideWalkAndExplode()
    {
        stage s = loadStage();
        var spark = obj("spark").add<destroy>();
        spark.destroyTime = 0.5f;
        var bar = obj("bar").add<timeActiveOnOff>();
        bar.inputTime = 0.5f;
        bar.gameObject.SetActive(false);
        // bar is hidden first; inputTimeSet turns it on for its 0.5 s.
        bar.inputTimeSet();
        var walker = obj("walker");
        walker.add<UnityEngine.AI.NavMeshAgent>();
        walker.add<navMeshAgentTest>().goal = obj("goal", null, 3, 0, 4).transform;
        var bomb = obj("bomb", null, 30, 0, 30).add<Exploder.ExploderObject>();
        var vase = obj("vase", null, 31, 0, 30);
        vase.add<Exploder.Explodable>();
        var play = obj("explodePlay").add<explodePlay>();
        play.exploderObj = bomb;
        play.eventManager = s.eventManager;
        play.audioClip = s.clip("crash");

        run(0.4f);
        // At 0.4 s the spark still exists and bar is on. The vase, one unit from the bomb, is
        // broken, and crash has played through the event manager's sound manager.
        Assert.True(spark);
        Assert.True(bar.gameObject.activeSelf);
        Assert.False(vase.activeSelf);
        Assert.Contains(s.eventManager.soundManager.oneShotAudioSource.oneShots, o => o.clip.name == "crash");
        run(0.2f);
        // By 0.6 s the spark is destroyed and bar is off. inputTimeSet turns bar on again, and
        // stop turns it off at once.
        Assert.False(spark);
        Assert.False(bar.gameObject.activeSelf);
        bar.inputTimeSet();
        Assert.True(bar.gameObject.activeSelf);
        bar.stop();
        Assert.False(bar.gameObject.activeSelf);
        run(1.2f);
        // Within 1.8 s the agent has walked to its goal at (3, 0, 4).
        near(new Vector3(3, 0, 4), walker.transform.position);
    }

    [Fact]
    public void aBillboardFacesTheMainCameraOnlyWhileInView()
    {
        loadStage();
        Transform cam = GameObject.Find("Main Camera").transform;
        var sign = obj("sign", null, 3, 1, 8);
        sign.add<MeshRenderer>();
        var look = sign.add<cameraToLook>();
        var flat = obj("flat", null, -3, 1, 8);
        flat.add<MeshRenderer>();
        // With YOnly the sign turns only about y, so its forward stays level.
        flat.add<cameraToLook>().YOnly = true;
        run(2 * frame);
        Assert.True(Vector3.Angle(sign.transform.forward, cam.position - sign.transform.position) < 1);
        Vector3 level = cam.position - flat.transform.position;
        level.y = 0;
        Assert.Equal(0, flat.transform.forward.y, 3);
        Assert.True(Vector3.Angle(flat.transform.forward, level) < 1);

        // Behind the camera it stops turning, and turns again once back in view.
        sign.transform.position = cam.position - cam.forward * 5;
        run(2 * frame);
        // Out of view the component disables itself, and moving the sign then leaves its rotation
        // as it was.
        Assert.False(look.enabled);
        Quaternion kept = sign.transform.rotation;
        sign.transform.position += new Vector3(4, 0, 0);
        run(2 * frame);
        Assert.Equal(kept, sign.transform.rotation);
        sign.transform.position = new Vector3(-1, 1, 10);
        run(2 * frame);
        // Back in front of the camera it is enabled again and faces the camera.
        Assert.True(look.enabled);
        Assert.True(Vector3.Angle(sign.transform.forward, cam.position - sign.transform.position) < 1);
    }

    [Fact]
    public void theGroundChecksFindTheGroundAndACharacterFallsLandsAndWalksOnIt()
    {
        stage s = loadStage();
        var box = obj("box", null, 20, 3, 0);
        var cc = box.add<CharacterController>();
        var check = box.add<checkGround1>();
        // IsGrounded reads the CollisionFlags that Move returns: a sideways move at height 3
        // touches nothing, while a 2.5 drop hits the ground.
        Assert.False(check.IsGrounded(cc.Move(new Vector3(1, 0, 0))));
        Assert.True(check.IsGrounded(cc.Move(new Vector3(0, -2.5f, 0))));

        var crate = obj("crate", null, -20, 0.4f, 0);
        crate.add<BoxCollider>();
        crate.add<Rigidbody>();
        var touch = crate.add<collisionChara>();
        run(2 * frame);
        crate.transform.position += Vector3.up * 3;
        run(frame);
        Assert.Null(touch.cp);
        crate.transform.position -= Vector3.up * 3;
        run(2 * frame);
        // The crate settles; lifted 3 units, cp is null, and lowered back, it is set again.
        Assert.NotNull(touch.cp);

        var height = obj("mapHeight").add<mapHeight>();
        height.layerMask = mask("Default");
        Vector3 onGround = height.getMapHeight(new Vector3(5, 0.8f, 5), s.player.gameObject);
        Assert.InRange(onGround.y, 0.1f, 0.8f);
        // A point near the ground comes back with height between 0.1 and 0.8, while a point at 3
        // comes back at 3.1.
        Assert.Equal(new Vector3(5, 3.1f, 5), height.getMapHeight(new Vector3(5, 3, 5), s.player.gameObject));

        charaControlBase old = s.player.iCharaControl.charaControlBase;
        // charaControl_groundCheck replaces the player's control, taking over its direction,
        // controller and checkGround2, with gravity 20.
        var control = old.gameObject.add<charaControl_groundCheck>();
        control.iChara = s.player;
        control.objDirection = old.objDirection;
        control.characterController = old.characterController;
        control.checkGround2 = old.GetComponent<checkGround2>();
        control.gravity = 20;
        s.player.iCharaControl.charaControlBase = control;
        Transform p = s.player.transform;
        p.position = new Vector3(0, 4, 0);
        // Dropped from 4, the player is airborne between 2 and 3.5 after 0.3 s. A second later it
        // rests at 1 with zero vertical speed, then walks level, and Space lifts it above 1.5
        // before it lands again.
        run(0.3f);
        Assert.InRange(p.position.y, 2, 3.5f);
        Assert.False(control.isGrounded);
        run(1);
        Assert.Equal(1, p.position.y, 2);
        Assert.True(control.isGrounded);
        Assert.Equal(0, control.verticalSpeed);
        hold(KeyCode.UpArrow, 0.5f);
        Assert.True(p.position.z > 1);
        Assert.Equal(1, p.position.y, 2);
        press(KeyCode.Space);
        run(0.2f);
        Assert.True(p.position.y > 1.5f);
        run(2);
        Assert.Equal(1, p.position.y, 2);
    }

    [Fact]
    public void theTestTogglesKeepThePlayerAliveAndItsModelGrowsAtDeathUntilRevival()
    {
        stage s = loadStage();
        s.player.iStatus.status.hpSpeed = 0;
        var toggles = s.player.gameObject.add<testPlayer>();
        toggles.iChara = s.player;
        toggles.muteki = true;
        var size = s.player.iModelManager.gameObject.add<modelSize>();
        Transform model = s.player.iModelManager.getCurrentModel().transform;
        size.model = model.gameObject;
        actionDamage damage = s.player.iActionManager.getIActionDamage().actionDamage;
        damage.damage(s.player, 3);
        run(frame);
        // With muteki on, 3 damage leaves 10 HP. With the damage toggle on, attackEnemy becomes
        // the object made as enemy after one frame.
        Assert.Equal(10, s.player.iStatus.getHp());
        var enemy = obj("enemy");
        toggles.damage = true;
        run(frame);
        Assert.Same(enemy, toggles.attackEnemy);

        toggles.muteki = false;
        s.player.iStatus.setHp(1);
        damage.damage(s.player, 2);
        Assert.True(s.player.charaBase.deathFlg);
        run(0.5f);
        // After death the model grows uniformly, near 1.5 at 0.5 s and about 2 by 1.5 s; revival
        // resets it to scale 1.
        Assert.InRange(model.localScale.x, 1.4f, 1.6f);
        run(1);
        Assert.InRange(model.localScale.x, 2, 2.05f);
        Assert.Equal(model.localScale.x, model.localScale.y);
        GameObject.Find("continue").GetComponent<Button>().Click();
        run(3.2f);
        Assert.Equal(Vector3.one, model.localScale);
    }

    [Fact]
    public void thePlayersStateStopsAndAllowsOnlyTheArrows()
    {
        stage s = loadStage();
        playerState state = s.player.GetComponent<playerState>();
        Transform p = s.player.transform;
        // 移動ができない holds the player still under a held arrow. 移動 lets it walk, but a click still
        // makes no bullets.
        state.setState("移動ができない");
        Vector3 at = p.position;
        hold(KeyCode.UpArrow, 0.3f);
        Assert.Equal(at, p.position);
        state.setState("移動");
        hold(KeyCode.UpArrow, 0.3f);
        Assert.True(p.position.z > at.z + 0.5f);
        press(KeyCode.Mouse0);
        run(0.6f);
        Assert.Empty(GameObject.Find("bulletList").GetComponentsInChildren<bullet>(true));
    }
}
