/*
 * Exercises the event system on a loaded stage. Each test builds event groups through group, whose
 * one switch carries an eventInfo of the given type and step list, then advances time with run,
 * hold or press and asserts on the scene. Trigger tests place a switch where the player, the
 * camera, a bullet or an enemy's ray will meet it. Step tests go through runEvent, which appends
 * an end step, starts the group by exe and waits. The time each test runs before asserting sets
 * how far a step chain may have got.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static build;

/// <summary>
/// Event switches start their groups, the event manager runs each step, and an end hands on to what comes next.
/// </summary>
public class EventTests : emptyScene
{
    /// <summary>
    /// An event group whose one switch holds an event of that type with those steps.
    /// </summary>
    static eventGroup group(string name, type t, Vector3 at, params eventListInfo[] steps)
    {
        // The group root sits at the given point. The switch is its child, offset by (0, 1, 0) on
        // the trigger layer, with a 2×2×2 trigger box. Tests that aim a switch at a point subtract
        // one unit of height for that offset.
        var g = obj(name, null, at.x, at.y, at.z).add<eventGroup>();
        var sw = obj(name + "Switch", g.gameObject, 0, 1, 0);
        sw.layer = layer("trigger");
        var box = sw.add<BoxCollider>();
        box.isTrigger = true;
        box.size = new Vector3(2, 2, 2);
        var es = sw.add<eventSwitch>();
        // Both the chara and trigger layers are in the switch's stay mask, so a character or an
        // object on the trigger layer can set it off.
        es.layerMaskOnTriggerStay = mask("chara", "trigger");
        // The current switch and the one-entry list hold the same switch; a test that needs a
        // second switch replaces the list itself.
        g.currentEventSwitch = es;
        g.eventSwitchList = new[] { es };
        var info = obj(name + "Info", sw).add<eventInfo>();
        info.type = t;
        // Steps run in the order given. group adds no end step, so callers pass one when the chain
        // must close.
        info.eventList.AddRange(steps);
        es.currentEventInfo = info;
        return g;
    }

    /// <summary>
    /// A step with only a name and 0, used here for bare end steps.
    /// </summary>
    static eventListInfo step(string name) { return new eventListInfo(name, 0); }

    [Fact]
    public void walkingIntoTheSwitchTypesTheTextAndJikkouClearsItAndEndsTheEvent()
    {
        // The test builds no event, so the one the player walks into comes with the loaded stage.
        stage s = loadStage();
        Text window = s.bunsyouManager.text1;
        hold(KeyCode.UpArrow, 1.8f);
        run(0.1f);
        // After 0.1 s only the start of the sentence shows, so the text is typed out over time.
        // After 1.5 s more the whole sentence is there and the group is still playing, waiting for
        // the key.
        Assert.StartsWith("An old", window.text);
        run(1.5f);
        Assert.Equal("An old sign: the exit lies beyond the trees.", window.text);
        Assert.True(s.eventManager.eventGroupPlaying);
        // Return clears the window and ends the group within 0.1 s.
        press(KeyCode.Return);
        run(0.1f);
        Assert.Equal("", window.text);
        Assert.False(s.eventManager.eventGroupPlaying);
    }

    [Fact]
    public void anAutomaticEventRunsAndAfterAnEndThatDestroysTheNextOneStillRuns()
    {
        GameObject first = null, second = null;
        // Groups built in the setup callback exist before the stage starts, so auto1 has already
        // run when loadStage returns, with no run call.
        loadStage(false, st =>
        {
            first = obj("first");
            second = obj("second");
            first.SetActive(false);
            second.SetActive(false);
            group("auto1", type.自動, new Vector3(50, 0, 0), new eventListInfo("activeOnOff", 0) { activeObj = first, activeOnOff = true }, new eventListInfo("end", 0) { endDestroy = true });
        });
        Assert.True(first.activeSelf);
        // Its end step has endDestroy set, so the whole auto1 object is gone: Find returns null,
        // which Unity's bool conversion treats as false.
        Assert.False(GameObject.Find("auto1"));
        // Made after that destroying end, auto2 still starts by itself within 0.1 s.
        group("auto2", type.自動, new Vector3(60, 0, 0), new eventListInfo("activeOnOff", 0) { activeObj = second, activeOnOff = true }, step("end"));
        run(0.1f);
        Assert.True(second.activeSelf);

        // Set to end at once, an event runs only its last step, and ends after it though it finishes at once.
        first.SetActive(false);
        second.SetActive(false);
        var quick = group("auto3", type.自動, new Vector3(70, 0, 0), new eventListInfo("activeOnOff", 0) { activeObj = first, activeOnOff = true }, new eventListInfo("activeOnOff", 0) { activeObj = second, activeOnOff = true });
        // The flag is set on the info that group just built, before any run, so it is in place
        // when the 自動 group starts; auto3 has no end step of its own.
        quick.currentEventSwitch.currentEventInfo.setSokuOwari(true);
        run(0.1f);
        Assert.False(first.activeSelf);
        Assert.True(second.activeSelf);
    }

    [Fact]
    public void onlyAPlayerLeavingEventRunsWhenThePlayerWalksOut()
    {
        stage s = loadStage();
        GameObject left = obj("left"), touched = obj("touched");
        left.SetActive(false);
        touched.SetActive(false);
        // Both groups share one spot, which the player reaches by holding left, so the same walk
        // enters and leaves both switches.
        group("leave", type.player退場, new Vector3(-2, -1, 0), new eventListInfo("activeOnOff", 0) { activeObj = left, activeOnOff = true }, step("end"));
        group("touch", type.player接触, new Vector3(-2, -1, 0), new eventListInfo("activeOnOff", 0) { activeObj = touched, activeOnOff = true }, step("end"));
        hold(KeyCode.LeftArrow, 0.6f);
        run(0.1f);
        // Walking in fires only the player接触 group.
        Assert.True(touched.activeSelf);
        Assert.False(left.activeSelf);
        // touched is reset so that, if it stays off after the walk back, the touch event did not
        // fire again on leaving.
        touched.SetActive(false);
        hold(KeyCode.RightArrow, 1);
        run(0.1f);
        Assert.True(left.activeSelf);
        Assert.False(touched.activeSelf);
    }

    [Fact]
    public void anEventInFrontOfTheMainCameraStartsByItself()
    {
        stage s = loadStage();
        GameObject seen = obj("seen");
        seen.SetActive(false);
        Transform cam = s.player.iCameraManager.get3dCamera().transform;
        // A point 1.5 units along the player's 3D camera view. The group goes one unit lower so
        // its raised switch lands on that point, and the camera3d自動 type starts it within 0.1 s
        // with no movement.
        Vector3 ahead = cam.position + cam.forward * 1.5f;
        group("look", type.camera3d自動, ahead - new Vector3(0, 1, 0), new eventListInfo("activeOnOff", 0) { activeObj = seen, activeOnOff = true }, step("end"));
        run(0.1f);
        Assert.True(seen.activeSelf);
    }

    [Fact]
    public void aBulletWithEventBulletStartsAPlayerAttackEvent()
    {
        stage s = loadStage();
        GameObject shot = obj("shot");
        shot.SetActive(false);
        // The switch sits one unit up at z 6, three units ahead of where the bullet is placed.
        var target = group("target", type.playerAttack, new Vector3(0, 0, 6), new eventListInfo("activeOnOff", 0) { activeObj = shot, activeOnOff = true }, step("end"));
        bulletList list = GameObject.Find("bulletList").GetComponent<bulletList>();
        // The bullet comes from the stage's bullet list and is kept under it. An eventBullet with
        // the trigger layer as hitLayers is added so it can reach the playerAttack switch.
        GameObject b = list.addBullet(s.bullet);
        b.transform.SetParent(list.transform);
        b.transform.position = new Vector3(0, 1, 3);
        b.add<eventBullet>().hitLayers = mask("trigger");
        // infoSet gives the bullet the player's current weapon data. Within 0.5 s it covers the 3
        // units, starts the event and is turned off.
        b.GetComponent<bullet>().infoSet(s.player.iWeaponManager.getCurrentWeapon().GetComponent<weaponBullet>());
        run(0.5f);
        Assert.True(shot.activeSelf);
        Assert.False(b.activeSelf);
    }

    [Fact]
    public void aCharactersRayCheckStartsThePlayerRayEventItLooksAt()
    {
        stage s = loadStage(true);
        run(0.1f);
        IAiChara e = s.enemySpawn.GetComponentInChildren<IAiChara>();
        // Search is off and input stopped, so the enemy keeps facing the point where the switch is
        // placed.
        e.IAi.enemyAiBase.searchFlg = false;
        e.iInputManager.setStopFlg(true);
        GameObject rung = obj("rung");
        rung.SetActive(false);
        Vector3 ahead = e.transform.position + e.transform.forward * 1.5f;
        group("door", type.PlayerRay, ahead - new Vector3(0, 1, 0), new eventListInfo("activeOnOff", 0) { activeObj = rung, activeOnOff = true }, step("end"));
        var ray = obj("ray", e.gameObject).add<enemyRayCheck>();
        ray.iChara = e;
        // group names each switch after its group plus Switch, so the door group's switch is
        // doorSwitch, the name the ray check is given.
        ray.eventName = "doorSwitch";
        ray.layerMaskOnTriggerStay = mask("trigger");
        run(0.1f);
        Assert.True(rung.activeSelf);
    }

    /// <summary>
    /// Runs the steps as one event and waits for the chain to finish.
    /// </summary>
    static void runEvent(float seconds, params eventListInfo[] steps)
    {
        // The end step goes last so each chain closes. The group sits at (80, 0, 80), and exe
        // starts it without any trigger.
        var list = new System.Collections.Generic.List<eventListInfo>(steps) { step("end") };
        group("steps", type.switchStart, new Vector3(80, 0, 80), list.ToArray()).exe();
        run(seconds);
    }

    [Fact]
    public void theCameraStepTurnsTheCameraToTheObjectAndWaitsForTheBlend()
    {
        stage s = loadStage();
        GameObject sign = obj("sign", null, 10, 1, 10);
        GameObject after = obj("after");
        after.SetActive(false);
        // The camera step holds the chain while the camera turns, so 0.3 s in, the next step has
        // not run. A second later it has, and the camera faces the sign within 2 degrees.
        runEvent(0.3f, new eventListInfo("camera", 0) { lookAtObj = sign }, new eventListInfo("activeOnOff", 0) { activeObj = after, activeOnOff = true });
        Assert.False(after.activeSelf);
        run(1);
        Assert.True(after.activeSelf);
        Transform cam = s.player.iCameraManager.get3dCamera().transform;
        Assert.True(Vector3.Angle(cam.forward, sign.transform.position - cam.position) < 2);
    }

    [Fact]
    public void theFadeWaitAndTimeScaleStepsRunInTurn()
    {
        stage s = loadStage();
        Image plane = GameObject.Find("fadePlane").GetComponent<Image>();
        runEvent(0.5f, new eventListInfo("fade", 0) { alphaType = alphaType.fadeOut }, new eventListInfo("wait", 0) { eventStopTime = 0.5f }, new eventListInfo("gameScale", 0) { timeType = timeType.timeScale, gameTime = 0.5f });
        // Half a second in, the fade is partway and the time scale step has not run, since it is
        // queued behind the 0.5 s wait. After 1.2 s more the plane is opaque and the time scale is
        // 0.5.
        Assert.True(plane.color.a > 0.3f && plane.color.a < 1);
        Assert.Equal(1, Time.timeScale);
        run(1.2f);
        Assert.Equal(1, plane.color.a);
        Assert.Equal(0.5f, Time.timeScale);
    }

    [Fact]
    public void theMoveStepsMoveThePlayerByAnOffsetOrToAnObject()
    {
        stage s = loadStage();
        Transform p = s.player.transform;
        Vector3 start = p.localPosition;
        // A Local move offsets localPosition by kyouseiMovePos; at this speed the 3-unit move is
        // finished within a second and lands exactly.
        runEvent(1, new eventListInfo("move", 0) { playerObj = true, kyouseiMoveType = kyouseiMoveType.Local, kyouseiMovePos = new Vector3(0, 0, 3), kyouseiMoveSpeed = 0.1f });
        Assert.Equal(start + new Vector3(0, 0, 3), p.localPosition);
        Transform marker = obj("marker", null, 7, 1, -4).transform;
        // The 強制移動Obj type puts the player on the marker's world position within 0.1 s.
        runEvent(0.1f, new eventListInfo("move", 0) { playerObj = true, kyouseiMoveType = kyouseiMoveType.強制移動Obj, kyouseiMovePosObj = marker });
        Assert.Equal(marker.position, p.position);
    }

    [Fact]
    public void theStatusModeAndPlayerStateStepsChangeThePlayer()
    {
        stage s = loadStage();
        // Regeneration is off, so the −3 status step leaves 10 − 3 = 7 HP and the bar at 0.7.
        s.player.iStatus.status.hpSpeed = 0;
        runEvent(0.1f, new eventListInfo("status", 0) { playerStatusHp = -3 }, new eventListInfo("playerState", 0) { stateChange = stateStop.攻撃ストップ });
        Assert.Equal(7, s.player.iStatus.getHp());
        Assert.Equal(7f / 10, s.hpMenuManager.bar.fillAmount, 3);
        // Under 攻撃ストップ a click makes no bullets at all; the true argument counts inactive ones
        // too.
        press(KeyCode.Mouse0);
        run(0.6f);
        Assert.Empty(GameObject.Find("bulletList").GetComponentsInChildren<bullet>(true));

        // inputManagerストップ keeps the player still under a held arrow.
        runEvent(0.1f, new eventListInfo("playerState", 0) { stateChange = stateStop.inputManagerストップ });
        Vector3 at = s.player.transform.position;
        hold(KeyCode.UpArrow, 0.3f);
        Assert.Equal(at, s.player.transform.position);
        // 解除 turns the attack key and the input manager back on, then the gameMode step sets
        // menuMode.
        runEvent(0.1f, new eventListInfo("playerState", 0) { stateChange = stateStop.解除 }, new eventListInfo("gameMode", 0) { gameMode = gameMode.menuMode });
        Assert.True(s.player.iInputManager.getIInputKey("attack").inputKey.playing);
        Assert.False(s.player.iInputManager.inputManager.stopFlg);
        Assert.Equal(gameMode.menuMode, GameObject.Find("mainManager").GetComponent<mainManager>().gameMode);
    }

    [Fact]
    public void theSettingStepsSwitchObjectsPicturesEnvironmentLightsAnimationsBodiesAndAreas()
    {
        stage s = loadStage();
        var off = obj("off");
        var spot = obj("attackSpotlight").add<Light>();
        var lever = obj("lever");
        var leverAnim = lever.add<Animator>();
        lever.add<modelAnim>();
        var crate = obj("crate").add<Rigidbody>();
        var sky = new Material();
        var sprite = new Sprite();
        // One chain of seven steps, each checked afterwards. The spotlight step names no light;
        // the one it turns off here is the object called attackSpotlight. The anime step's
        // animationBangou reaches the Animator as its actionBangou parameter. The force pushes the
        // crate toward +z, and the navmesh step sets the player agent's area mask.
        runEvent(0.1f,
            new eventListInfo("activeOnOff", 0) { activeObj = off, activeOnOff = false },
            new eventListInfo("texture", 0) { textureOnOff = true, sourceImage = sprite },
            new eventListInfo("environment", 0) { skyboxFlg = true, skybox = sky, ambientColorFlg = true, ambientColor = Color.red },
            new eventListInfo("spotlight", 0) { spotLightOnOff = false },
            new eventListInfo("anime", 0) { animationObj = lever, animationBangou = 2 },
            new eventListInfo("rigidBody", 0) { rigidBodyObj = crate.gameObject, rigidBodyForce = new Vector3(0, 0, 60) },
            new eventListInfo("navmesh", 0) { navMeshAreaMask = 4 });
        Assert.False(off.activeSelf);
        Assert.Same(sprite, GameObject.Find("picture").GetComponent<Image>().sprite);
        Assert.Same(sky, RenderSettings.skybox);
        Assert.Equal(Color.red, RenderSettings.ambientLight);
        Assert.False(spot.enabled);
        Assert.Equal(2, leverAnim.parameters["actionBangou"]);
        Assert.True(crate.transform.position.z > 0);
        Assert.Equal(4, s.player.GetComponent<UnityEngine.AI.NavMeshAgent>().areaMask);
    }

    [Fact]
    public void theTimelineStepWaitsForItsTimelineAndTheExploderBreaksWhatIsNear()
    {
        stage s = loadStage();
        var film = obj("film");
        // film starts off. The timeline step turns it on and pauses the player's objDirection for
        // the 0.5 s duration, then turns the film off and resumes.
        film.SetActive(false);
        var line = film.add<timeLineTest>();
        line.playableDirector = film.add<UnityEngine.Playables.PlayableDirector>();
        line.playableDirector.duration = 0.5;
        var bomb = obj("bomb", null, 30, 0, 30).add<Exploder.ExploderObject>();
        var box = obj("box", null, 32, 0, 30);
        box.add<Exploder.Explodable>();
        runEvent(0.2f, new eventListInfo("timeLine", 0) { activeObj = film }, new eventListInfo("exploder", 0) { exploderObj = bomb.gameObject });
        Assert.True(film.activeSelf);
        Assert.False(s.player.iCharaControl.charaControlBase.objDirection.playing);
        // The exploder step waits behind the timeline, so at 0.2 s the box, two units from the
        // bomb, is still intact. Once the timeline is done it is broken and inactive.
        Assert.True(box.activeSelf);
        run(0.5f);
        Assert.True(s.player.iCharaControl.charaControlBase.objDirection.playing);
        Assert.False(film.activeSelf);
        Assert.False(box.activeSelf);
    }

    [Fact]
    public void anEndHandsOnToTheNextSwitchAndTheGroupAndStageStepsSwitchTheCurrentOnes()
    {
        stage s = loadStage();
        var next = group("next", type.player接触, new Vector3(40, 0, 0), step("end"));
        // The next group starts inactive, so only the end step can turn it on.
        next.gameObject.SetActive(false);
        eventSwitch nextSwitch = next.currentEventSwitch;
        nextSwitch.gameObject.add<eventTreeInfo>();
        // An end step with switchObj activates the next switch's group and sets its
        // eventTreeInfo.treeOn. eventTreeCheck.offActive then turns that switch off again.
        runEvent(0.1f, new eventListInfo("end", 0) { switchObj = nextSwitch.gameObject });
        Assert.True(next.gameObject.activeSelf);
        Assert.True(nextSwitch.GetComponent<eventTreeInfo>().treeOn);
        var check = obj("check").add<eventTreeCheck>();
        check.activeObj = nextSwitch.gameObject;
        check.offActive();
        Assert.False(nextSwitch.gameObject.activeSelf);

        var other = group("other", type.player接触, new Vector3(45, 0, 0), step("end"));
        var second = obj("second", other.gameObject).add<eventSwitch>();
        other.eventSwitchList = new[] { other.currentEventSwitch, second };
        // The eventGroup step makes the given switch the group's current one and turns the former
        // first switch off.
        runEvent(0.1f, new eventListInfo("eventGroup", 0) { eventSwitch = second.gameObject });
        Assert.Same(second, other.currentEventSwitch);
        Assert.False(other.eventSwitchList[0].gameObject.activeSelf);

        var stages = obj("stages");
        // The manager is filled while inactive and switched on afterwards. Its three lists hold
        // two parts each, and its changeEventGroupList has entries 0 and 1.
        stages.SetActive(false);
        var manager = stages.add<eventStageManager>();
        foreach (var list in new[] { manager.eventModelList, manager.eventLightList, manager.eventList })
            for (int i = 0; i < 2; i++) list.Add(obj("part" + i, stages));
        manager.changeEventGroupList.Add(new changeEventGroupList());
        manager.changeEventGroupList.Add(new changeEventGroupList { eventBnagou = 1, modelBnagou = 1, lightBnagou = 1 });
        stages.SetActive(true);
        // changeStage with number 1 sets all three numbers from entry 1 and turns off part 0 of
        // the event list.
        runEvent(0.1f, new eventListInfo("changeStage", 0) { eventGModelChangeFlg = true, eventGroupManager = stages, eventStageBangou = 1 });
        Assert.Equal((1, 1, 1), (manager.modelBangou, manager.lightBangou, manager.eventBangou));
        Assert.False(manager.eventList[0].activeSelf);
    }

    [Fact]
    public void theLoadLevelStepLoadsTheScene()
    {
        bool loaded = false;
        loadStage();
        // Index 2 is registered with a callback that records the load; the loadLevel step reaches
        // it within 0.2 s.
        UnityEngine.SceneManagement.SceneManager.Register(2, () => loaded = true);
        runEvent(0.2f, new eventListInfo("loadLevel", 0) { loadLevel = 2 });
        Assert.True(loaded);
    }
}
