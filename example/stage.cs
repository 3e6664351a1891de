/*
 * Builds the stage scene from code. make creates a stage and fills its public fields with the
 * managers, GUI parts, bullet prefab, player and spawner, and later steps read what earlier ones
 * stored. The order in make matters: managers assigns eventManager, iMainManager and
 * gameOverManager before gui uses them, and the player must exist before itemEvent, spawner,
 * prompt and clickGame read its camera manager or transform. Every event step is made through
 * step, which parents it under the event manager and appends it to eventList. eventAt builds the
 * trigger switches for both the sign text and the desk's click game.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using static build;

/// <summary>
/// Scene 1, the stage: the managers the code finds by name, the ground, the GUI, the player, an enemy spawner and
/// an event switch that shows a text.
/// </summary>
public class stage
{
    /// <summary>
    /// The forwarding component on the "mainManager" object. The GUI buttons, prompt and clickGame
    /// reach mainManager through it, so managers must set it before gui runs.
    /// </summary>
    public IMainManager iMainManager;
    public hpMenuManager hpMenuManager;
    public fadeInOut2 damagePlane;
    public gameOverManager gameOverManager;
    public BunsyouManager bunsyouManager;
    public message message;
    public eventManager eventManager;
    public itemListManager itemListManager;
    public PickupItemGui pickupItemGui;
    /// <summary>
    /// The AggregateCoin on "gameSystem". itemEvent hands the IGameSystem on the same object to the
    /// player.
    /// </summary>
    public AggregateCoin coins;
    /// <summary>
    /// Assigned before chara.player receives this stage, so it is already set while the player is
    /// built.
    /// </summary>
    public GameObject bullet;
    public IPlayerChara player;
    public enemySpawn enemySpawn;

    public static stage make()
    {
        // Each helper below writes fields on s that later helpers read, so the call order in this
        // method is required.
        var s = new stage();
        // The project's physics settings: bullets and hit boxes pass through the pads, which only the
        // characters themselves work.
        Physics.IgnoreLayerCollision(layer("bullet"), layer("gimmick"));
        // The bullet layer set here also covers each bullet's "yosoku" child, since bulletPrefab
        // gives that child the same layer.
        Physics.IgnoreLayerCollision(layer("atariHantei"), layer("gimmick"));
        s.managers();
        s.gui();
        // A 200 by 200 box, one unit thick, centred at y -0.5, so its top face lies at y 0.
        obj("ground", null, 0, -0.5f, 0).add<BoxCollider>().size = new Vector3(200, 1, 200);
        s.bullet = s.bulletPrefab();
        s.player = chara.player(s);
        // GameObject.Find only finds the stageInfo object that managers made if it is active and
        // still named "stageInfo"; otherwise GetComponent is called on null.
        var info = GameObject.Find("stageInfo").GetComponent<stageInfo>();
        // A new "start" object at (0, 1, 0), one unit above the ground's top face.
        info.startPos = obj("start", null, 0, 1, 0);
        info.player = s.player.gameObject;
        s.lights();
        s.itemEvent();
        s.spawner();
        s.textEvent();
        s.prompt();
        s.clickGame();
        return s;
    }

    /// <summary>
    /// An event step of the event manager, found by its eventName.
    /// </summary>
    public T step<T>(string eventName) where T : eventbase
    {
        // Needs eventManager to be set. Each call makes a new child and list entry, so calling it
        // twice with the same name gives two steps.
        var s = obj(eventName, eventManager.gameObject).add<T>();
        s.eventName = eventName;
        eventManager.eventList.Add(s);
        return s;
    }

    public AudioClip clip(string name)
    {
        // Makes a new clip object on every call, even for the same name. It is used for the stage
        // music and the back button's sound.
        return new AudioClip { name = name };
    }

    void managers()
    {
        // Each action field gets exactly one KeyCode. Changing a binding here changes it for the
        // whole stage.
        var keys = obj("keyConfig").add<keyConfig>();
        keys.Up = KeyCode.UpArrow; keys.Down = KeyCode.DownArrow; keys.Left = KeyCode.LeftArrow; keys.Right = KeyCode.RightArrow;
        keys.Jump = KeyCode.Space; keys.MouseL = KeyCode.Mouse0; keys.MouseR = KeyCode.Mouse1; keys.MouseM = KeyCode.Mouse2;
        keys.KaihiR = KeyCode.E; keys.KaihiL = KeyCode.Q; keys.Jikkou = KeyCode.Return; keys.MainMenu = KeyCode.Escape;
        keys.Taiki = KeyCode.T; keys.Reload = KeyCode.R; keys.Guard = KeyCode.G; keys.DashC = KeyCode.LeftShift;
        keys.WeaponC1 = KeyCode.Alpha1; keys.WeaponC2 = KeyCode.Alpha2; keys.WeaponC3 = KeyCode.Alpha3;
        keys.clickItemMenu = KeyCode.C; keys.itemMenu = KeyCode.I; keys.Map = KeyCode.M; keys.eventTest = KeyCode.F;

        var m = obj("mainManager");
        // mainManager and its IMainManager wrapper share one object. The wrapper's methods forward
        // without null checks, so mainManager is wired at once.
        var main = m.add<mainManager>();
        iMainManager = m.add<IMainManager>();
        iMainManager.mainManager = main;
        // ListManager is reached through the IListManager on the same object. bulletList and
        // enemyList sit on objects of their own.
        var lists = m.add<ListManager>();
        main.iListManager = m.add<IListManager>();
        main.iListManager.listManager = lists;
        lists.bulletList = obj("bulletList").add<bulletList>();
        lists.enemyList = obj("enemyList").add<enemyList>();
        var itemLists = obj("itemListManager");
        // A chained assignment: the stage field and lists.itemListManager hold the same component.
        itemListManager = lists.itemListManager = itemLists.add<itemListManager>();
        itemListManager.itemList = itemLists.add<itemList>();
        itemListManager.weaponList = itemLists.add<weaponList>();
        // The "key" prefab is registered in itemList. itemEvent later names "key" as its
        // keyItemName, so the two strings must match.
        var key = prefab("key").add<item>();
        key.itemType = itemType.重要;
        itemListManager.itemList.items.Add(key);
        var money = obj("gameSystem");
        coins = money.add<AggregateCoin>();
        // itemEvent finds this IGameSystem through coins.GetComponent, so it must stay on the same
        // object as the AggregateCoin.
        money.add<IGameSystem>().AggregateCoin = coins;
        m.add<gameConstraint>();
        m.add<mouseCursor>();
        // gameOverManager.play sets the game mode through mainManager, so that reference is needed
        // here. gui supplies its panel later.
        gameOverManager = m.add<gameOverManager>();
        gameOverManager.mainManager = main;
        var menu = m.add<mainMenuManager>();
        menu.mainManager = main;
        // gui later reads mainMenuManager with GetComponent on iMainManager, which works only
        // because both components sit on this same object.
        m.add<IMainMenuManager>().mainMenuManager = menu;
        var sound = obj("soundManager");
        // soundManager.Start reads soundManagerInfo from its own object, so that component is
        // added to "soundManager" in this same setup.
        var sm = sound.add<soundManager>();
        sm.bgmAudioSource = obj("bgm", sound).add<AudioSource>();
        sm.oneShotAudioSource = obj("oneShot", sound).add<AudioSource>();
        sound.add<soundManagerInfo>();
        // make later adds startPos and player to this stageInfo, after finding it by name.
        var info = obj("stageInfo").add<stageInfo>();
        info.bgm = clip("stageBgm");
        info.ambientIntensity = 1;

        var spawn = obj("spawnManager");
        // ExeSpawn and ExeSpawn2 live on the same object as the SpawnManager that refers to them.
        var spawnManager = spawn.add<SpawnManager>();
        spawn.add<ISpawnManager>().spawnManager = spawnManager;
        spawnManager.exeSpawn = spawn.add<ExeSpawn>();
        spawnManager.exeSpawn2 = spawn.add<ExeSpawn2>();

        // Must be assigned before the first step call, because step parents each new step under
        // eventManager.gameObject.
        eventManager = obj("eventManager").add<eventManager>();
        eventManager.soundManager = sm;
        // eventList follows the order of these calls. Some steps also get a reference back to
        // eventManager or mainManager.
        step<eventSound>("sound").eventManager = eventManager;
        step<eventEnd>("end").eventManager = eventManager;
        // The loadLevel step is registered in eventList and also kept directly on
        // eventManager.loadLevel.
        eventManager.loadLevel = step<loadLevel>("loadLevel");
        step<eventStopEventTime>("wait");
        step<eventGameScale>("gameScale");
        step<eventMove>("move");
        step<eventRigidBody>("rigidBody");
        step<eventPlayerState>("playerState");
        step<eventActiveOnOff>("activeOnOff");
        step<eventAnime>("anime");
        step<eventEnvironment>("environment");
        step<eventSpotlightOnOff>("spotlight");
        step<eventExploder>("exploder");
        step<eventEventGroup>("eventGroup");
        step<eventChangeStage>("changeStage");
        step<eventGameMode>("gameMode").mainmanager = main;

        var change = obj("changeStageManager");
        // changeStageManager and its iChangeStageManger wrapper share one object.
        change.add<iChangeStageManger>().changeStageManager = change.add<changeStageManager>();
    }

    void gui()
    {
        // prompt and clickGame later find this object with GameObject.Find("Canvas"), so it must
        // stay active and be the only one with that name.
        var canvas = obj("Canvas");
        hpMenuManager = obj("hp", canvas).add<hpMenuManager>();
        hpMenuManager.bar = obj("bar", hpMenuManager.gameObject).add<Image>();
        bunsyouManager = obj("window", canvas).add<BunsyouManager>();
        bunsyouManager.text1 = obj("Text", bunsyouManager.gameObject).add<Text>();
        bunsyouManager.image = obj("image", bunsyouManager.gameObject).add<Image>();
        bunsyouManager.mojiSpeed1 = 0.02f;
        message = obj("message", canvas).add<message>();
        var line = prefab("messageText");
        line.add<Text>();
        // The fadeInOut2 on the "messageText" prefab becomes message.messageObj; the image prefabs
        // below fill messageList.
        message.messageObj = line.add<fadeInOut2>();
        // Added in array order, so "messageImage0" is messageList[0] and "messageImage1" is
        // messageList[1].
        foreach (string picture in new[] { "messageImage0", "messageImage1" })
        {
            var image = prefab(picture);
            image.add<Image>();
            message.messageList.Add(image.add<fadeInOut2>());
        }
        pickupItemGui = obj("pickup", canvas).add<PickupItemGui>();
        pickupItemGui.text = pickupItemGui.gameObject.add<Text>();
        pickupItemGui.maxSuu = 3;
        pickupItemGui.messeage = message;
        pickupItemGui.endingObj = obj("ending", canvas);
        // endingObj starts hidden.
        pickupItemGui.endingObj.SetActive(false);
        damagePlane = obj("damagePlane", canvas).add<fadeInOut2>();
        // A red image with alpha 0, so it is invisible at the start.
        damagePlane.gameObject.add<Image>().color = new Color(1, 0, 0, 0);
        var over = obj("gameOver", canvas);
        over.add<Text>().text = "GAME OVER";
        // The lambda reads iMainManager.mainManager when it is clicked. It hides the panel before
        // calling revivalPlayer(false).
        obj("continue", over).add<Button>().onClick.AddListener(() => { over.SetActive(false); iMainManager.mainManager.revivalPlayer(false); });
        // The method group is bound to the mainManager instance that is set at this moment.
        obj("retry", over).add<Button>().onClick.AddListener(iMainManager.mainManager.reTry_LoadScene);
        // Hidden until gameOverManager.play turns it on again.
        over.SetActive(false);
        gameOverManager.gameOverPanel = over;
        // The pause menu: its map, with the button that opens the status menu, whose own button shows the items.
        var pause = obj("miniMap", canvas);
        var status = obj("playerStatusMenu", pause).add<playerStatusMainMenu>();
        // Enum.GetNames returns the names in the order of the enum's values, so menus[i] matches
        // the i-th value of playerStatusMenuType.
        foreach (string name in System.Enum.GetNames(typeof(playerStatusMenuType))) status.menus.Add(obj(name, status.gameObject));
        obj("items", status.gameObject).add<Button>().onClick.AddListener(() => status.changeMenu(playerStatusMenuType.アイテム));
        status.gameObject.SetActive(false);
        obj("status", pause).add<Button>().onClick.AddListener(() => status.onOffMenu(true));
        pause.SetActive(false);
        // Found through the "mainManager" object, where managers added both IMainManager and
        // mainMenuManager.
        iMainManager.GetComponent<mainMenuManager>().miniMap = pause;
        // These steps need GUI objects, so they are registered here, after the canvas parts exist,
        // rather than in managers.
        step<eventBunsyou>("bunsyou").bunsyouManager = bunsyouManager;
        var fade = step<fadeInOut>("fade");
        fade.image = obj("fadePlane", canvas).add<Image>();
        fade.eventManager = eventManager;
        step<eventTexture>("texture").image = obj("picture", canvas).add<Image>();
    }

    /// <summary>
    /// The stage's lamps: their manager hands them its settings, and the pulsing lamp goes out while the player is far
    /// from it.
    /// </summary>
    void lights()
    {
        var lights = obj("lights").add<lightManager>();
        lights.childSetFlg = true;
        lights.time = 1;
        lights.distance = 30;
        lights.range = 10;
        // The lamp is placed under the manager's object at (0, 3, 5).
        var lamp = obj("streetLamp", lights.gameObject, 0, 3, 5);
        lamp.add<Light>();
        var pulse = lamp.add<light1>();
        pulse.lightManager = lights.gameObject;
        pulse.SetLightObjectsFlg = true;
        pulse.distanceFlg = true;
        pulse.lightKougoFlg = true;
        pulse.speed = 1;
    }

    /// <summary>
    /// A bullet flies forward from where its weapon puts it, and ends on a hit or at its range.
    /// </summary>
    GameObject bulletPrefab()
    {
        var g = prefab("bullet");
        // On the "bullet" layer, which make set to ignore "gimmick".
        g.layer = layer("bullet");
        var b = g.add<bullet>();
        // Hits are tested only against the "chara" and "Default" layers.
        b.hitLayers = mask("chara", "Default");
        b.bulletMove = g.add<bulletMove>();
        b.bulletDistance = g.add<bulletDistance>();
        b.bulletDistance.firingRange = 20;
        b.bulletOnTriggerEnter = g.add<bulletOnTriggerEnter>();
        g.add<MeshRenderer>();
        g.add<materialChange>();
        var c = g.add<SphereCollider>();
        c.isTrigger = true;
        c.radius = 0.2f;
        // Unity reports trigger contacts only if a Rigidbody is involved. A kinematic one lets the
        // bullet's own scripts move it without physics forces.
        g.add<Rigidbody>().isKinematic = true;
        // The wider trigger that lets an AI in its way see the bullet coming.
        var warn = obj("yosoku", g);
        // Shares the bullet's layer, so this zone also ignores "gimmick".
        warn.layer = g.layer;
        var zone = warn.add<SphereCollider>();
        zone.isTrigger = true;
        // Radius 3, fifteen times the 0.2 hit sphere.
        zone.radius = 3;
        warn.add<yosoku>().bullet = b;
        return g;
    }

    /// <summary>
    /// The 3D camera rig that follows the player: the rig, its look target and the "Main Camera".
    /// </summary>
    public ICameraManager camera(IChara ic)
    {
        // The manager and the "camera3d" rig are both children of the character's object, so they
        // move with it.
        var manager = obj("cameraManager", ic.gameObject).add<ICameraManager>();
        manager.iChara = ic;
        var rig = obj("camera3d", ic.gameObject);
        manager.iCamera3dManager = rig.add<ICamera3dManager>();
        manager.iCamera3dManager.iCameraManager = manager;
        var rigManager = manager.iCamera3dManager.camera3dManager = rig.add<Camera3dManager>();
        // The look target sits at (0, 1, 2) relative to the rig.
        var target = obj("cameraTarget", rig, 0, 1, 2);
        var look = manager.iCamera3dManager.cameraTarget = target.add<cameraTarget>();
        var normal = target.add<cTargetNormal>();
        normal.cameraTarget = look;
        normal.iCameraManager = manager;
        normal.cameraPos = obj("cameraPos", target);
        normal.mouseSpeed = 100;
        // A chained assignment that turns on both the x and y flags.
        normal.x_playing = normal.y_playing = true;
        normal.playing = true;
        normal.yMinLimit = -30;
        normal.yMaxLimit = 60;
        // Makes cTargetNormal the target's current way of moving.
        look.currentcTargetMove = normal;
        // Placed at (0, 2, -5), behind and above the rig's origin.
        var cam = obj("Main Camera", rig, 0, 2, -5);
        cam.add<Camera>();
        rigManager.mainCamera = cam;
        // The look-at: a virtual camera that the brain on the main camera blends onto.
        var toTarget = target.add<cTargetTarget>();
        toTarget.cameraTarget = look;
        toTarget.iCameraManager = manager;
        toTarget.mainCamera = cam;
        // Shares the cameraPos object that cTargetNormal uses.
        toTarget.cameraPos = normal.cameraPos;
        toTarget.cinemachineBrain = cam.add<Cinemachine.CinemachineBrain>();
        var vcam = obj("vcam", rig, 0, 2, -5);
        toTarget.vCam = vcam;
        toTarget.virtualCamera = vcam.add<Cinemachine.CinemachineVirtualCamera>();
        // Cinemachine's brain only blends to active virtual cameras, so this one takes no part
        // until something enables it.
        vcam.SetActive(false);
        // The normal view: a virtual camera in the main camera's place that looks at the orbiting target, below the
        // others, so that the brain goes back to it when they end.
        var normalView = obj("normalVcam", rig, 0, 2, -5).add<Cinemachine.CinemachineVirtualCamera>();
        normalView.Priority = 0;
        normalView.LookAt = target.transform;
        // The camera modes: only the first-person one exists, which puts the view at the model's point.
        var modes = rig.add<ICamera3dModeManager>();
        modes.camera3dModeManager = rig.add<Camera3dModeManager>();
        var fps = obj("fps", rig).add<Camera3dFps>();
        fps.iCameraManager = manager;
        // Refers to the normal view's virtual camera, not the "Main Camera" object.
        fps.mainCamera = normalView.gameObject;
        fps.gameObject.SetActive(false);
        modes.camera3dModeManager.camera3dModeFps = fps;
        // Sits on the main camera and drives the same brain that cTargetTarget holds.
        var blend = cam.add<virtualCameraCont>();
        blend.cinemachineBrain = toTarget.cinemachineBrain;
        blend.blendSpeed = 0.5f;
        return manager;
    }

    void spawner()
    {
        // Called after the player exists, since the spawner also needs player.transform.
        GameObject enemy = chara.enemy(this);
        var g = obj("enemySpawn");
        enemySpawn = g.add<enemySpawn>();
        // The spawner's list holds the single enemy object from chara.enemy.
        enemySpawn.enemyList.Add(enemy);
        enemySpawn.spawnPlaying = true;
        enemySpawn.spawnSuuMax = 1;
        enemySpawn.inputSpawnTime = 5;
        enemySpawn.player = player.transform;
        // The spawner's team object is a child named "red" whose team1 is "red".
        enemySpawn.teamObj = obj("red", g);
        enemySpawn.teamObj.add<team>().team1 = "red";
        // Radius 25 for circlePos2 on the spawner object.
        g.add<circlePos2>().radius = 25;
    }

    /// <summary>
    /// The pickup step: items, money and key items go to the player, and the key items are counted.
    /// </summary>
    void itemEvent()
    {
        // Reads player.iCameraManager, so make calls this method only after chara.player.
        step<eventCamera>("camera").iCameraManager = player.iCameraManager;
        step<eventStatus>("status").iPlayerChara = player;
        step<eventTimeLine>("timeLine").iChara = player;
        // GetComponent gives null if the player has no NavMeshAgent.
        step<eventNavmesh>("navmesh").navMeshAgent = player.GetComponent<UnityEngine.AI.NavMeshAgent>();
        var step = step<eventItem>("item");
        step.iPlayerChara = player;
        step.itemListManager = itemListManager;
        step.message = message;
        // Must match the "key" prefab's name from managers.
        step.keyItemName = "key";
        // The IPickupItemGui wrapper is added to the item step's own object.
        step.iPickupItemGui = step.gameObject.add<IPickupItemGui>();
        step.iPickupItemGui.pickupItemGui = pickupItemGui;
        player.iGameSystem = coins.GetComponent<IGameSystem>();
    }

    /// <summary>
    /// An event switch that shows a text when the player walks into it.
    /// </summary>
    void textEvent()
    {
        // Steps are named by their event names, so "bunsyou" (registered in gui) runs first and
        // "end" runs second.
        eventAt("eventGroup", 0, 8, new eventListInfo("bunsyou", 0) { text = "An old sign: the exit lies beyond the trees." },
            new eventListInfo("end", 0)).bunsyouManager = bunsyouManager;
    }

    /// <summary>
    /// An event group at x, z whose one switch runs those steps when the player walks into it.
    /// </summary>
    eventInfo eventAt(string name, float x, float z, params eventListInfo[] steps)
    {
        // The group is placed at (x, 0, z) and its switch one unit above it.
        var group = obj(name, null, x, 0, z).add<eventGroup>();
        var sw = obj("eventSwitch", group.gameObject, 0, 1, 0);
        // The "trigger" layer is the one prompt's camera ray masks for.
        sw.layer = layer("trigger");
        var box = sw.add<BoxCollider>();
        box.isTrigger = true;
        // Centred at the switch's y 1, so the box spans y 0 to 2 above the group.
        box.size = new Vector3(2, 2, 2);
        var eventSwitch = sw.add<eventSwitch>();
        // Reacts only to objects on the "chara" layer.
        eventSwitch.layerMaskOnTriggerStay = mask("chara");
        group.currentEventSwitch = eventSwitch;
        group.eventSwitchList = new[] { eventSwitch };
        var info = obj("eventInfo", sw).add<eventInfo>();
        info.type = type.player接触;
        info.eventList.AddRange(steps);
        eventSwitch.currentEventInfo = info;
        // The eventInfo is returned so callers can change its type or fields, as clickGame does.
        return info;
    }

    /// <summary>
    /// The prompt panels, and the ray from the screen's centre that shows the prompt of an event switch it meets and
    /// starts its event on Jikkou.
    /// </summary>
    void prompt()
    {
        var panels = obj("dousaPanels", GameObject.Find("Canvas")).add<dousaPanelManager>();
        panels.iMainmanager = iMainManager;
        // Each panel starts hidden and holds its text.
        GameObject panel(string name, string dousa)
        {
            var g = obj(name, panels.gameObject);
            g.add<Text>().text = dousa;
            g.SetActive(false);
            return g;
        }
        panels.hirouPanel = panel("hirouPanel", "拾う");
        panels.siraberuPanel = panel("siraberuPanel", "調べる");
        panels.openPanel = panel("openPanel", "開ける");
        panels.closePanel = panel("closePanel", "閉める");
        // Reads player.iCameraManager, so make calls this method after the player is built.
        var ray = player.iCameraManager.gameObject.add<cameraRayCheck>();
        ray.iChara = player;
        ray.mainManager = iMainManager.mainManager;
        ray.dousaPanelManager = panels;
        ray.layerMaskOnTriggerStay = mask("trigger");
        // Reaches 10 units, twice the click game ray's 5.
        ray.maxDistance = 10;
    }

    /// <summary>
    /// The click game at a desk, entered by looking at its event switch and pressing Jikkou. The desk's view holds a lamp that a click turns on and
    /// off and a link down to the drawer, whose view slides the drawer open by itself and then changes the desk's
    /// event group. Each view has its virtual camera, and the back button goes up.
    /// </summary>
    void clickGame()
    {
        var manager = obj("clickGameManager").add<clickGameManager>();
        manager.mainManager = iMainManager.mainManager;
        manager.iChara = player;
        manager.iCameraManager = player.iCameraManager;
        manager.cinemachineBrain = player.iCameraManager.get3dCamera().GetComponent<Cinemachine.CinemachineBrain>();
        var ray = manager.gameObject.add<clickGameRay>();
        ray.clickGameManager = manager;
        ray.iCameraManager = player.iCameraManager;
        // Hits only the "clickGame" layer, which clickable puts on every box it makes.
        ray.layerMaskOnTriggerStay = mask("clickGame");
        ray.maxDistance = 5;
        ray.clickEffect = obj("clickEffect").add<clickEffect>();
        ray.clickEffect.camera2 = player.iCameraManager.get3dCamera().GetComponent<Camera>();
        ray.clickEffect.effect = prefab("clickSpark");
        // Each spark copy gets destroyTime 0.5.
        ray.clickEffect.effect.add<destroy>().destroyTime = 0.5f;

        manager.clickGameDisplay = obj("clickGameDisplay", GameObject.Find("Canvas")).add<clickGameDisplay>();
        GameObject panel = manager.clickGameDisplay.clickGame_modoruPanel = obj("clickGame_modoru", manager.clickGameDisplay.gameObject);
        var back = obj("modoru", panel).add<clickGameModoru>();
        back.clickGameManager = manager;
        back.eventManager = eventManager;
        back.audioClip = clip("modoru");
        var button = back.gameObject.add<Button>();
        // Two listeners run in the order they were added: back.pointerDown first, then
        // clickGameModoruPointer's pointerDown.
        button.onClick.AddListener(back.pointerDown);
        button.onClick.AddListener(back.gameObject.add<clickGameModoruPointer>().pointerDown);
        panel.SetActive(false);

        // desk is placed at x 30 and drawer at x 40, both at z -30 (see view).
        cgStage desk = view("desk", 30), drawer = view("drawer", 40);
        cgStagePattern deskView = desk.getCurrentPattern(), drawerView = drawer.getCurrentPattern();
        // The drawer's up link points to the desk, and the link below points from the desk down to
        // the drawer.
        drawerView.linkUpStage = desk;
        var link = clickable<linkButton>("drawerLink", deskView.gameObject, 0, clickGameType.下に進行);
        link.linkStage = drawer;
        deskView.linkButtons.Add(link);
        // Stays hidden until the click game step, whose activeObj is this desk object.
        desk.gameObject.SetActive(false);
        var step = step<eventClickGame>("clickGame");
        step.clickGameManager = manager;
        step.iChara = player;
        // The switch stands at (-8, 0, 13).
        eventInfo info = eventAt("deskEvent", -8, 13, new eventListInfo("clickGame", 0) { activeObj = desk.gameObject }, new eventListInfo("end", 0));
        // Replaces type.player接触, which eventAt set.
        info.type = type.PlayerRay;
        // The switch box becomes 2 by 6 by 2 around the switch's y 1, so it spans y -2 to 4.
        info.transform.parent.GetComponent<BoxCollider>().size = new Vector3(2, 6, 2);
        // dousaInfo uses the same text as prompt's siraberuPanel.
        info.transform.parent.gameObject.add<dousaInfo>().dousa = "調べる";
        // Both parts are made at (1, 1.5, 0) with no parent. gimmick then reparents them, keeping
        // those local values, and shows only lampOff.
        gimmickButtonParts[] lamp = gimmick("lamp", deskView, clickable<gimmickButtonParts>("lampOff", null, 1, clickGameType.gimmickButton),
            clickable<gimmickButtonParts>("lampOn", null, 1, clickGameType.gimmickButton));
        // The light is a child of the gimmick button, and it starts hidden.
        GameObject lit = obj("lampLight", lamp[0].transform.parent.gameObject);
        lit.SetActive(false);
        var flicker = lamp[0].gameObject.add<gATimeLine>();
        // A 0.3 second timeline, also placed under the gimmick button.
        flicker.TimeLine = timeline("flicker", lit.transform.parent.gameObject, 0.3);
        var lightOn = lamp[0].gameObject.add<gAGameObjOnOff>();
        lightOn.onOffObjList.Add(new gAGameObjOnOffObj { gameObj = lit, onOff = true });
        // A click on lampOff shows the light, plays the flicker and swaps to lampOn; lampOn's
        // actions undo this, so the lamp toggles.
        lamp[0].gimmickActionList.AddRange(new gimmickActionBase[] { lightOn, flicker, toPart(lamp[0], lamp[1]) });
        var lightOff = lamp[1].gameObject.add<gAGameObjOnOff>();
        lightOff.onOffObjList.Add(new gAGameObjOnOffObj { gameObj = lit, onOff = false });
        lamp[1].gimmickActionList.AddRange(new gimmickActionBase[] { lightOff, toPart(lamp[1], lamp[0]) });
        var stages = obj("deskStages").add<eventStageManager>();
        foreach (var list in new[] { stages.eventModelList, stages.eventLightList, stages.eventList })
            for (int i = 0; i < 2; i++) list.Add(obj("deskStage" + i, stages.gameObject));
        stages.changeEventGroupList.Add(new changeEventGroupList());
        // Entry 0 keeps the field defaults; entry 1 uses index 1 in each list.
        stages.changeEventGroupList.Add(new changeEventGroupList { eventBnagou = 1, modelBnagou = 1, lightBnagou = 1 });
        // Made with plain obj, not clickable, so this part gets no collider and no clickGame layer
        // here.
        gimmickButtonParts slide = gimmick("drawerBox", drawerView, obj("slide").add<gimmickButtonParts>())[0];
        slide.autoMode = true;
        GameObject open = obj("drawerOpen", slide.transform.parent.gameObject);
        // drawerOpen stays hidden until the show action turns it on.
        open.SetActive(false);
        var show = slide.gameObject.add<gAGameObjOnOffAuto>();
        show.onOffObjList.Add(new gAGameObjOnOffObj { gameObj = open, onOff = true });
        var slideTime = slide.gameObject.add<gATimeLineAuto>();
        slideTime.TimeLine = timeline("slideTimeline", open.transform.parent.gameObject, 0.5);
        var groupEnd = slide.gameObject.add<gAChangeEventGroupEnd>();
        groupEnd.eventGroupManager = stages;
        // bangou 1 selects the second changeEventGroupList entry added above.
        groupEnd.bangou = 1;
        // The actions are listed in order: show the drawer, play its 0.5 second timeline, then
        // change the event group.
        slide.gimmickActionList.AddRange(new gimmickActionBase[] { show, slideTime, groupEnd });
    }

    /// <summary>
    /// A click-game stage of one pattern, hidden until shown, with its virtual camera 3 in front of it.
    /// </summary>
    static cgStage view(string name, float x)
    {
        // Every view sits at z -30, so only x tells the views apart.
        var s = obj(name, null, x, 0, -30).add<cgStage>();
        var pattern = obj(name + "View", s.gameObject).add<cgStagePattern>();
        // The camera is 3 units in front of the pattern at y 1.5, the same height clickable gives
        // its boxes.
        pattern.cgCamera = obj(name + "Camera", pattern.gameObject, 0, 1.5f, -3);
        pattern.cgCamera.add<Cinemachine.CinemachineVirtualCamera>();
        // The pattern starts inactive.
        pattern.gameObject.SetActive(false);
        s.cgStagePatternList.Add(pattern);
        return s;
    }

    /// <summary>
    /// A clickable box of the click game at x on its view's eye line.
    /// </summary>
    static T clickable<T>(string name, GameObject parent, float x, clickGameType type) where T : cgButtonBase
    {
        // When parent is null, the position is a world position, so gimmick later reparents it.
        var g = obj(name, parent, x, 1.5f, 0);
        g.layer = layer("clickGame");
        // A 0.5 unit cube collider, on the layer that clickGame's ray masks.
        g.add<BoxCollider>().size = new Vector3(0.5f, 0.5f, 0.5f);
        var b = g.add<T>();
        b.clickGameType = type;
        b.active = true;
        return b;
    }

    /// <summary>
    /// A gimmick button of the view made of those parts, the first shown at the start.
    /// </summary>
    static gimmickButtonParts[] gimmick(string name, cgStagePattern pattern, params gimmickButtonParts[] parts)
    {
        var button = obj(name, pattern.gameObject).add<gimmickButton>();
        // The gimmick button is registered on the pattern as active.
        pattern.buttonActive.Add(new buttonActive { gimmickButton = button, active = true });
        foreach (gimmickButtonParts part in parts)
        {
            // SetParent with false keeps the local values, so a part made at (1, 1.5, 0) sits that
            // far from the button.
            part.transform.SetParent(button.transform, false);
            // A reference comparison: only the first part is active, and the others start hidden.
            part.gameObject.SetActive(part == parts[0]);
            button.gimmickButtonParts.Add(part);
        }
        // Returns the same array so the caller can wire each part's actions.
        return parts;
    }

    static gAChangeGBParts toPart(gimmickButtonParts from, gimmickButtonParts to)
    {
        var action = from.gameObject.add<gAChangeGBParts>();
        // Needs from to be under its gimmickButton already, so toPart must follow gimmick, as it
        // does in clickGame.
        action.gimmickButton = from.transform.parent.GetComponent<gimmickButton>();
        action.changeParts = to;
        return action;
    }

    /// <summary>
    /// A timeline of those seconds, played when shown.
    /// </summary>
    static GameObject timeline(string name, GameObject parent, double seconds)
    {
        var g = obj(name, parent);
        // The object starts inactive.
        g.SetActive(false);
        var line = g.add<timeLineTest>();
        line.playableDirector = g.add<UnityEngine.Playables.PlayableDirector>();
        line.playableDirector.duration = seconds;
        return g;
    }
}
