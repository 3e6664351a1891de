/*
 * Builds by hand the object trees of the player, the enemy prefab and the trap prefabs, wiring
 * each interface component to its implementation and back to the character's IChara hub. player()
 * and enemy() share the same sequence: body (which calls weapons), inputManager, keySet, key for
 * each input, charaControl, model and actions. After that sequence, each one adds its own damage,
 * death and weapon parts. trap() reuses only weapons and builds a smaller tree. The order matters:
 * model reads the weapon change that weapons added, and the code after actions reads the attack,
 * damage and escape slots that actions filled. The stage argument supplies the shared managers,
 * sound clips and bullet.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;
using static build;

/// <summary>
/// The characters as their prefabs hold them: the object with IChara and its collider, and under it one object for
/// each of its managers, its actions and its model.
/// </summary>
public static class chara
{
    /// <summary>
    /// The scene's player, wired to the stage's managers and GUI.
    /// </summary>
    public static IPlayerChara player(stage s)
    {
        // The player is created at the scene root, not under the inactive prefab holder, so it
        // runs at once.
        GameObject p = obj("player", null, 0, 1, 0);
        var ic = p.add<IPlayerChara>();
        var pc = p.add<playerChara>();
        body(p, ic, pc, "blue");
        p.add<playerState>().iChara = ic;
        ic.iMainManager = s.iMainManager;

        // The input manager must exist before keySet, which copies ic.iInputManager into the key
        // set.
        ic.iInputManager = inputManager(p, ic, inputManagerModeType.keybordMouse);
        var keys = obj("keybordMouse", ic.iInputManager.gameObject).add<inputSetManagerPlayer3>();
        ic.iInputManager.inputManager.IInputModeManager.inputModeManager.keybordMouse = keys;
        keySet(keys, ic);
        // Each tuple holds the key object's name, the action it stands for, and the binding name
        // that SetInput reads.
        foreach (var k in new[] { ("arrow_up", inputKeyActionType.arrow_up, "Up"), ("arrow_down", inputKeyActionType.arrow_down, "Down"), ("arrow_left", inputKeyActionType.arrow_left, "Left"), ("arrow_right", inputKeyActionType.arrow_right, "Right") })
            keys.arrowKeyList.Add(key<inputKeyArrow2>(keys, k.Item1, k.Item2, k.Item3));
        foreach (var k in new[] { ("kaihi_right", inputKeyActionType.kaihi_right, "KaihiR"), ("kaihi_left", inputKeyActionType.kaihi_left, "KaihiL") })
            keys.kaihiKeyList.Add(key<inputKeyAction>(keys, k.Item1, k.Item2, k.Item3));
        key<inputKeyAction>(keys, "jump", inputKeyActionType.jump, "Jump");
        key<inputKeyAction>(keys, "attack", inputKeyActionType.attack, "MouseL");
        key<inputKeyAction>(keys, "action1", inputKeyActionType.none, "Jikkou");
        // The right arrow that only a stop pad's auto-run presses.
        var autoRun = key<inputKeyArrow2>(keys, "action_move_right", inputKeyActionType.arrow_right, null);
        // Having no keyName, this key gets no SetInput binding, and SetInputBase is added in its
        // place.
        autoRun.gameObject.add<SetInputBase>();
        keys.arrowKeyList.Add(autoRun);
        // The mouse key is not made through key<T>. Its wrapper is therefore added to
        // iInputkeyList by hand, and it has no InputKeyState or action type.
        var mouse = keys.mouse = obj("mouse", keys.gameObject).add<inputKeyMouse>();
        mouse.playing = true;
        keys.iInputkeyList.Add(mouse.gameObject.add<iInputKey>());
        keys.iInputkeyList[keys.iInputkeyList.Count - 1].inputKey = mouse;

        charaControlBase control = charaControl<charaControl_player>(p, ic);
        control.gravity = 0.5f;
        // The player's model status starts with 10 HP.
        model<animatorPlayer>(p, ic, s, "player", 10);
        ic.iCameraManager = s.camera(ic);
        // The 3D camera's transform is the move base, so dodges are taken relative to the camera
        // and not to the player's own facing.
        actions(p, ic, ic.iCameraManager.get3dCamera().transform);

        // The cast holds because actions adds an actionAttackAnim for any IPlayerChara.
        var attack = (actionAttackAnim)ic.iActionManager.getIActionAttack().actionAttack;
        var skill = obj("skill0", ic.iSkillManager.gameObject).add<skill>();
        ic.iSkillManager.skillManager.skillList.Add(skill);
        // The skill's timings in seconds and its move distances.
        skill.sekkinTime = 0.1f; skill.sekkinMove = 2; skill.tameTime = 0.1f; skill.maeTime = 0.1f; skill.attackMove = 2; skill.atoTime = 0.2f;

        var damage = ic.iActionManager.getIActionDamage().actionDamage;
        // The damage handling goes onto the object that actions made for the damage action, beside
        // the actionDamage itself.
        var exe = damage.gameObject.add<damageExePlayer>();
        exe.iChara = ic; exe.iActionDamage = ic.iActionManager.getIActionDamage(); exe.damageTime = 0.5f;
        // The muteki read here is the one body added to the player object.
        exe.hpMenuManager = s.hpMenuManager; exe.iModelManager = ic.iModelManager; exe.damagePlane = s.damagePlane; exe.muteki = p.GetComponent<muteki>();
        var back = damage.gameObject.add<DamageSorikaeri>();
        back.iChara = ic;
        back.directionOnOff = true;
        // The IDamageSorikaeri wrapper points at the DamageSorikaeri added just above, which is
        // the one with direction turned on.
        exe.iDamageSorikaeri = damage.gameObject.add<IDamageSorikaeri>();
        exe.iDamageSorikaeri.damageSorikaeri = back;
        damage.damageExeBase = exe;
        var death = damage.gameObject.add<actionDeath_player>();
        death.iChara = ic; death.iCameraManager = ic.iCameraManager; death.iMainManager = s.iMainManager;
        death.gameOverManager = s.gameOverManager; death.hpMenuManager = s.hpMenuManager; death.damagePlan = s.damagePlane;
        damage.actionDeath = death;
        var revival = obj("revival", ic.iActionManager.gameObject).add<actionRevival>();
        revival.iChara = ic;
        revival.charaBase = pc;
        revival.gameObject.add<IActionRevival>().actionRevival = revival;

        // The HP bar, regeneration, and the spawn point that a revival puts the player back on.
        ic.iStatus.status.hpMenuManager = s.hpMenuManager;
        ic.iStatus.gameObject.add<AutoAddHp>().iStatus = ic.iStatus;
        // The spawn point is a separate root object. Its start point is at (0, 1, 0), the same
        // place the player is created.
        var spawn = obj("playerSpawn");
        pc.spawnBase = spawn.add<enemySpawn>();
        spawn.add<spawnPos>().pos = obj("start", spawn, 0, 1, 0).transform;

        // The starting weapon, placed on the model as the scene holds it.
        var gun = weapon("gun", s, 5, "blue", ic.iModelManager.modelManager.modelObj.mainWeaponEquipmentPos);
        gun.GetComponent<weapon>().iChara = ic;
        gun.GetComponent<weaponBullet>().owner = p;
        ic.iWeaponManager.GetComponent<weaponChange>().currentWeapon = gun.GetComponent<weapon>();
        ic.iWeaponManager.GetComponent<weaponChange>().weaponName = "gun";
        // The weapons it holds as items, to change to by name.
        foreach (string name in new[] { "gun", "shotgun" })
        {
            // These held copies have no parent, so weapon() makes them prefabs under the inactive
            // holder. The gun deals 5 and the shotgun 3.
            var held = weapon(name, s, name == "gun" ? 5 : 3, "blue", null).add<item>();
            held.itemType = itemType.武器;
            ic.iItemManager.itemManager.items.Add(new itemSuu(held, 1));
            s.itemListManager.weaponList.weapons.Add(held.GetComponent<weapon>());
        }
        // The loop adds the gun and then the shotgun, so index 1 is the shotgun when the item list
        // started empty.
        var shotgun = ic.iItemManager.itemManager.items[1].item.GetComponent<weapon>();
        // The shotgun fires from three points: 0.3 to the left, 0.3 to the right and the middle.
        shotgun.attackPos.AddRange(new[] { obj("left", shotgun.gameObject, -0.3f, 0, 0), obj("right", shotgun.gameObject, 0.3f, 0, 0), obj("middle", shotgun.gameObject) });
        return ic;
    }

    /// <summary>
    /// The enemy prefab: a shell whose child "chara" is the enemyChara with its AI, weapon and hit box.
    /// </summary>
    public static GameObject enemy(stage s)
    {
        // The enemy root is a prefab under the inactive holder, so only its copies run.
        GameObject root = prefab("enemy");
        GameObject c = obj("chara", root, 0, 1, 0);
        var ic = c.add<IAiChara>();
        var ec = c.add<enemyChara>();
        body(c, ic, ec, "red");

        var ai = obj("ai", c);
        ic.IAi = ai.add<IAi>();
        // The same enemyAiBase is shared by the IAi wrapper and by the enemyChara.
        var aiBase = ic.IAi.enemyAiBase = ec.enemyAiBase = ai.add<enemyAiBase>();
        aiBase.iChara = ic; aiBase.searchFlg = true; aiBase.moveRandomMax = 10;
        var search = obj("search", c);
        var searchManager = aiBase.searchManager = search.add<searchManager>();
        searchManager.searchPriority = search.add<searchPriority>();
        searchManager.searchPriority.kyouseiTarget = search.add<kyouseiTarget>();
        // The enemy search is given a distance of 15.
        var enemySearch = searchManager.searchPriority.enemySearch = search.add<enemySearch>();
        enemySearch.chara = c;
        enemySearch.enemyDis = 15;
        searchManager.searchPriority.resourceSearch = search.add<resourceSearch>();
        aiBase.yosokuPlaying = true;
        var facing = c.add<enemyCont>();
        facing.iAiChara = ic;
        facing.targetRotation = true;
        // Beside the character, not under it, so that it can turn the character back on.
        var distance = obj("playerDistance", root);
        // The manager sits on the root's child, not on the character, yet refers to the character
        // through chara.
        ic.playerDistanceManager = distance.add<playerDistanceManager>();
        ic.playerDistanceManager.chara = c;
        ic.playerDistanceManager.escapeStartTime = obj("escapeStartTime", c).add<escapeStartTime>();
        distance.add<playerDistanceExe2>().charaObj = c;

        // The AI input mode goes with the inputSetAi set that is made next.
        ic.iInputManager = inputManager(c, ic, inputManagerModeType.ai);
        var keys = obj("ai", ic.iInputManager.gameObject).add<inputSetAi>();
        ic.iInputManager.inputManager.IInputModeManager.inputModeManager.ai = keys;
        keys.enemyAi = aiBase;
        keySet(keys, ic);
        // Each key is pressed by the AI's action of its aiKeyName: the arrows by their own names and by
        // the moves the AI states name (approach, back off, circle, roam).
        foreach (var k in new[] { ("arrow_up", "arrow_up"), ("arrow_down", "arrow_down"), ("arrow_left", "arrow_left"), ("arrow_right", "arrow_right"),
            ("forwardMove", "arrow_up"), ("move", "arrow_up"), ("sagaru", "arrow_down"), ("mawaru", "arrow_right"), ("turnRight_move", "arrow_right"), ("turnLeft_move", "arrow_left"),
            ("kaihi_right", "kaihi_right"), ("kaihi_left", "kaihi_left"), ("jump", "jump"), ("attack", "attack"), ("escape", "escape"), ("mokutekiti", "goGoal") })
        {
            // Item2 names the action, and Item1 is both the key object's name and its aiKeyName.
            // For example, ("mokutekiti", "goGoal") gives a key named mokutekiti with the action
            // goGoal.
            var type = (inputKeyActionType)System.Enum.Parse(typeof(inputKeyActionType), k.Item2);
            iInputKey aiKey = key<inputKeyActionAi>(keys, k.Item1, type, null);
            var set = aiKey.gameObject.add<SetInputAi>();
            set.inputSetAi = keys; set.aiKeyName = k.Item1;
            ((inputKeyActionAi)aiKey.inputKey).setInputAi = set;
            // The list is sorted by action, not by name. forwardMove, move, sagaru, mawaru and
            // both turn moves join the four arrows, giving 10 arrow keys and 2 dodge keys.
            if (k.Item2.StartsWith("arrow")) keys.arrowKeyList.Add(aiKey);
            if (k.Item2.StartsWith("kaihi")) keys.kaihiKeyList.Add(aiKey);
        }

        var control = charaControl<charaControl_ai>(c, ic);
        control.enemyAi = aiBase;
        // The enemy's model status starts with 5 HP. Because ic is an IAiChara, model adds an
        // aiModelInfo, so the cast on the next line holds.
        model<animatorEnemy>(c, ic, s, "enemy", 5);
        var model = (aiModelInfo)ic.iModelManager.modelManager.modelObj;
        aiBase.iModelManager = ic.iModelManager;
        aiBase.weaponManager = ic.iWeaponManager.weaponManager;
        // Each enemy() call makes its own state selector prefab and its own distance-band prefab.
        model.iSelectAiState = selector(s);
        model.selectAiTargetDistance = distances();
        var look = model.gameObject.add<mesen>();
        look.anim = model.GetComponent<Animator>();
        look.iChara = ic;
        model.mesenManager = model.gameObject.add<mesenManager>();
        model.mesenManager.mesen = look;
        model.GetComponent<animatorEnemy>().playing = true;
        // The character's own transform is the move base, so the AI's dodges are relative to its
        // facing.
        actions(c, ic, c.transform);

        // The cast holds because actions adds actionManager_ai for every character, player
        // included.
        var escape = ((actionManager_ai)ic.iActionManager.actionManager).iActionEscape.actionEscape;
        escape.searchPriority = searchManager.searchPriority.gameObject;
        escape.escapeCube = escapeCube();
        var escapeCheck = escape.gameObject.add<ActionCheckEscape>();
        escapeCheck.iChara = ic;
        escape.actionCheck = escapeCheck;

        // actionAttackAiAnim is what actions adds when the character is not a player.
        var attack = (actionAttackAiAnim)ic.iActionManager.getIActionAttack().actionAttack;
        // The attack target sits under the root, beside the character and not under it.
        attack.attackTarget = obj("attackTarget", root).add<attackTarget>().transform;
        attack.attackSakiyomi = attack.gameObject.add<attackSakiyomi>();
        attack.attackSakiyomi.weaponChange = ic.iWeaponManager.GetComponent<weaponChange>();

        var damage = ic.iActionManager.getIActionDamage().actionDamage;
        // Unlike the player, the enemy's damage handling gets no HP menu or damage plane, and its
        // DamageSorikaeri keeps directionOnOff unset.
        var exe = damage.gameObject.add<damageExeZako>();
        exe.iChara = ic; exe.iActionDamage = ic.iActionManager.getIActionDamage(); exe.damageTime = 0.5f; exe.iModelManager = ic.iModelManager;
        var back = damage.gameObject.add<DamageSorikaeri>();
        back.iChara = ic;
        exe.iDamageSorikaeri = damage.gameObject.add<IDamageSorikaeri>();
        exe.iDamageSorikaeri.damageSorikaeri = back;
        damage.damageExeBase = exe;
        var death = damage.gameObject.add<actionDeath_enemy1>();
        death.iChara = ic;
        death.weaponManager = ic.iWeaponManager.weaponManager;
        death.iModelManager = ic.iModelManager;
        death.enemyAi = aiBase;
        // The enemy's death is given a time of 1.
        death.time = 1;
        damage.actionDeath = death;

        // The weapon is an item it holds, equipped when the character starts.
        var gun = weapon("enemyGun", s, 2, "red", null);
        var held = gun.add<item>();
        held.itemType = itemType.武器;
        // The gun is listed only as an item, not set as currentWeapon as the player's is. It is a
        // red-team prefab that deals 2 damage.
        ic.iItemManager.itemManager.items.Add(new itemSuu(held, 1));
        return root;
    }

    /// <summary>
    /// The character's own object: its hub, team, invincibility and collider on the "chara" layer.
    /// </summary>
    static void body(GameObject c, IChara ic, charaBase cb, string team)
    {
        c.layer = layer("chara");
        cb.iChara = ic;
        ic.charaBase = cb;
        // The team string is also passed to weapon(), where "red" turns on rotationTarget.
        c.add<team>().team1 = team;
        c.add<muteki>().mutekiTime = 1;
        // charaControl later reads this CharacterController. Without it, characterController would
        // be null.
        c.add<CharacterController>();
        c.add<NavMeshAgent>();
        c.add<Rigidbody>();

        // This is the character's own status. model adds a second IStatus and Status on the model,
        // and that one holds the HP values.
        var st = obj("status", c);
        ic.iStatus = st.add<IStatus>();
        ic.iStatus.status = st.add<Status>();
        ic.iStatus.status.iChara = ic;
        st.add<LevelManager>();

        // weapons must run before model, which sets iModelManager on the weaponChange found here.
        weapons(c, ic);

        var skills = obj("skillManager", c);
        ic.iSkillManager = skills.add<iSkillManager>();
        ic.iSkillManager.skillManager = skills.add<skillManager>();
        var sound = obj("soundSourceManager", c);
        ic.iSoundSourceManager = sound.add<ISoundSourceManager>();
        var ssm = ic.iSoundSourceManager.soundSourceManager = sound.add<soundSourceManager>();
        ssm.ichara = ic;
        // There are two sources: one for loops and one for one-shot sounds.
        ssm.audioSource = obj("loop", sound).add<AudioSource>();
        ssm.audioSource_oneShot = obj("oneShot", sound).add<AudioSource>();

        var gimmick = obj("gimmickListManager", c);
        ic.iGimmickListManager = gimmick.add<IGimmickListManager>();
        ic.iGimmickListManager.gimmickListManager = gimmick.add<GimmickListManager>();
    }

    /// <summary>
    /// The weapon manager with its weapon change (the AI's for an AI), and the item manager that its weapons come from.
    /// </summary>
    static weaponChange weapons(GameObject c, IChara ic)
    {
        var w = obj("weaponManager", c);
        ic.iWeaponManager = w.add<IWeaponManager>();
        var wm = ic.iWeaponManager.weaponManager = w.add<weaponManager>();
        wm.owner = c;
        wm.equipment = w.add<equipment>();
        // An AI gets aiWeaponChange. Since it is assigned to a weaponChange,
        // GetComponent<weaponChange>() elsewhere still finds it.
        weaponChange wc = ic is IAiChara ? w.add<aiWeaponChange>() : w.add<weaponChange>();
        wc.weaponManager = wm;
        wc.iChara = ic;
        var items = obj("itemManager", c);
        ic.iItemManager = items.add<IItemManager>();
        // The weapon change and the IItemManager wrapper share the same itemManager, so items
        // added later are the ones it can change to.
        wc.itemManager = ic.iItemManager.itemManager = items.add<itemManager>();
        ic.iItemManager.itemManager.iChara = ic;
        return wc;
    }

    /// <summary>
    /// Creates the input manager and its mode manager. The caller fills the mode manager's
    /// keybordMouse or ai slot with the key set it builds.
    /// </summary>
    static IInputManager inputManager(GameObject c, IChara ic, inputManagerModeType mode)
    {
        var g = obj("inputManager", c);
        var iim = g.add<IInputManager>();
        var im = iim.inputManager = g.add<InputManager>();
        im.iChara = ic;
        im.inputManagerModeType = mode;
        im.IInputModeManager = g.add<IInputModeManager>();
        im.IInputModeManager.inputModeManager = g.add<InputModeManager>();
        return iim;
    }

    /// <summary>
    /// Needs ic.iInputManager set by inputManager first, or the key set links to null.
    /// </summary>
    static void keySet(inputSetManagerBase keys, IChara ic)
    {
        keys.iInputManager = ic.iInputManager;
        keys.currentInputKey = keys.gameObject.add<currentInputKey>();
    }

    /// <summary>
    /// One key of an input set: its name is what the code asks for, keyName the binding it reads in keySet.
    /// </summary>
    static iInputKey key<T>(inputSetManagerBase keys, string name, inputKeyActionType type, string keyName) where T : inputKey
    {
        // Each key object gets its wrapper, its key of type T and a state. The key is appended to
        // the set's iInputkeyList, so callers do not add it again. A binding is added only when
        // keyName is not null.
        var g = obj(name, keys.gameObject);
        var k = g.add<iInputKey>();
        k.inputKey = g.add<T>();
        k.inputKey.playing = true;
        k.inputKey.inputKeyActionType = type;
        k.inputKey.inputKeyState = g.add<InputKeyState>();
        if (keyName != null) g.add<SetInput>().keyName = keyName;
        keys.iInputkeyList.Add(k);
        return k;
    }

    static T charaControl<T>(GameObject c, IChara ic) where T : charaControlBase
    {
        var g = obj("charaControl", c);
        ic.iCharaControl = g.add<ICharaControl>();
        var control = g.add<T>();
        ic.iCharaControl.charaControlBase = control;
        control.iChara = ic;
        control.characterController = c.GetComponent<CharacterController>();
        control.objDirection = g.add<objDirection>();
        control.objDirection.iChara = ic;
        var ground = g.add<checkGround2>();
        // Ground is checked only against the Default layer.
        ground.layerMask = mask("Default");
        // Both control types keep their own checkGround2 field, so the pattern match fills
        // whichever one was made.
        if (control is charaControl_player player) player.checkGround2 = ground;
        if (control is charaControl_ai ai) ai.checkGround2 = ground;
        return control;
    }

    /// <summary>
    /// The model manager and the model under it: stats, animator, sounds, meshes, mount points and hit box.
    /// </summary>
    static void model<T>(GameObject c, IChara ic, stage s, string objName, int hp) where T : animatorBase
    {
        var g = obj("modelManager", c);
        ic.iModelManager = g.add<IModelManager>();
        var mm = ic.iModelManager.modelManager = g.add<modelManager>();
        mm.iChara = ic;
        mm.iAlphaModelManager = g.add<IAlphaModelManager>();
        mm.iAlphaModelManager.alphaModelManager = g.add<AlphaModelManager>();
        ic.iWeaponManager.GetComponent<weaponChange>().iModelManager = ic.iModelManager;

        g.add<modelPos>().face = obj("face", g, 0, 0.7f, 0).transform;
        var m = obj(objName, g);
        // AI characters get aiModelInfo, which carries the AI state selector and distance bands.
        modelInfo info = ic is IAiChara ? m.add<aiModelInfo>() : m.add<modelInfo>();
        mm.modelObj = info;
        info.objName = objName;
        info.modelManager = mm;
        m.add<Animator>();
        var anim = m.add<T>();
        anim.iChara = ic;
        var sounds = m.add<soundInfo>();
        // Each sound's clip is looked up by name on the stage.
        sounds.damageSound = new soundInfo1 { audioClip = s.clip("damage") };
        sounds.runSound = new soundInfo1 { audioClip = s.clip("run") };
        sounds.attackSound = new soundInfo1 { audioClip = s.clip("attack") };
        info.iniItemManager = m.add<iniItemManager>();
        var bodyMesh = obj("body", m, 0, 0, 0);
        bodyMesh.add<MeshRenderer>();
        bodyMesh.add<materialChange>();
        info.modelMesh.Add(bodyMesh);
        // The bullet point is 0.5 in front of the weapon point, at z 0.8 against 0.3.
        info.mainWeaponEquipmentPos = obj("weaponPos", m, 0.4f, 0.2f, 0.3f);
        info.mainWeaponBulletPos = obj("bulletPos", m, 0.4f, 0.2f, 0.8f);
        info.cameraPosFps = obj("cameraPosFps", m, 0, 0.7f, 0.2f);

        var st = obj("status", m);
        info.iStatus = st.add<IStatus>();
        var stats = info.iStatus.status = st.add<Status>();
        // HP starts full: 10 for the player, 5 for the enemy.
        stats.hp = stats.hpMax = hp;
        // Only the player regains HP here, with hpSpeed 1. Any other character gets 0.
        stats.hpSpeed = ic is IPlayerChara ? 1 : 0;
        stats.attackPower = 1;
        stats.moveSpeed = 4;

        var hit = obj("atariHantei", m);
        hit.layer = layer("atariHantei");
        // The hit box is 1 by 2 by 1 on the atariHantei layer, kept apart from the body collider.
        hit.add<BoxCollider>().size = new Vector3(1, 2, 1);
        info.atariHantei = hit.add<atariHantei>();
        info.atariHantei.iChara = ic;
    }

    /// <summary>
    /// The action manager with move, jump, dodge, attack, escape and damage; moves are taken relative to baseTransform.
    /// </summary>
    static void actions(GameObject c, IChara ic, Transform baseTransform)
    {
        bool player = ic is IPlayerChara;
        var g = obj("actionManager", c);
        ic.iActionManager = g.add<IActionManager>();
        ic.iActionManager.IChara = ic;
        // Every character, player or AI, gets actionManager_ai.
        var am = g.add<actionManager_ai>();
        ic.iActionManager.actionManager = am;
        am.iChara = ic;
        am.iActionManager = ic.iActionManager;
        am.baseTransform = baseTransform;

        var move = obj("move", g);
        am.iActionMove = move.add<IActionMove>();
        am.iActionMove.iActionManager = ic.iActionManager;
        var actionMove = am.iActionMove.actionMove = move.add<actionMove>();
        actionMove.iChara = ic;
        actionMove.actionCheck = move.add<ActionCheckMove>();
        ((ActionCheckMove)actionMove.actionCheck).iChara = ic;

        var jump = obj("jump", g);
        am.iActionJump = jump.add<IActionJump>();
        var actionJump = jump.add<ActionJump_pushing>();
        am.iActionJump.actionJump = actionJump;
        actionJump.iChara = ic;
        // The jump's vertical speed, its push speed and time, and its landing time.
        actionJump.verticalSpeed = 6;
        actionJump.pushingSpeed = 0.3f;
        actionJump.pushTime = 0.3f;
        actionJump.tyakutiTime = 0.3f;
        actionJump.actionCheck = jump.add<ActionCheckJump>();
        ((ActionCheckJump)actionJump.actionCheck).iChara = ic;
        jump.add<jumpMuki>().iChara = ic;
        actionJump.actionCheckKabeJump = jump.add<ActionCheckKabeJump>();
        actionJump.actionCheckKabeJump.iChara = ic;
        actionJump.actionCheckKabeJump.layerMask = mask("Default");

        var kaihi = obj("kaihi", g);
        am.iActionKaihi = kaihi.add<iActionKaihi>();
        var actionKaihi = am.iActionKaihi.actionKaihi = kaihi.add<actionKaihi>();
        actionKaihi.iChara = ic;
        actionKaihi.baseTransform = baseTransform;
        actionKaihi.muteki = c.GetComponent<muteki>();
        // The dodge's input speed, its two speeds and its two input windows in seconds.
        actionKaihi.inputSpeed = 4; actionKaihi.speed1 = 10; actionKaihi.speed2 = 20; actionKaihi.inputKaihiaTime = 0.2f; actionKaihi.inputKaihiaTime2 = 0.2f;
        var kaihiCheck = obj("check", kaihi).add<actionCheckKaihi>();
        kaihiCheck.iChara = ic;
        kaihiCheck.down = true;
        actionKaihi.actionCheck = kaihiCheck;

        var attack = obj("attack", g);
        am.iActionAttack = attack.add<IActionAttack>();
        // This choice is what makes the casts in player() and enemy() hold.
        actionAttackBase actionAttack = player ? attack.add<actionAttackAnim>() : attack.add<actionAttackAiAnim>();
        am.iActionAttack.actionAttack = actionAttack;
        actionAttack.iChara = ic;
        var attackCheck = attack.add<ActionCheckAttack>();
        attackCheck.iChara = ic;
        attackCheck.down = true;
        attackCheck.checkAttackIntervalTimeFlg = true;
        actionAttack.actionCheck = attackCheck;

        var escape = obj("escape", g);
        am.iActionEscape = escape.add<IActionEscape>();
        am.iActionEscape.iActionManager = ic.iActionManager;
        var actionEscape = am.iActionEscape.actionEscape = escape.add<actionEscape>();
        actionEscape.actionEscapeI = am.iActionEscape;
        actionEscape.moveSpeed = 5;

        var damage = obj("damage", g);
        am.iActionDamage = damage.add<IActionDamage>();
        am.iActionDamage.iActionManager = ic.iActionManager;
        // The damage action starts with no damage handling or death. player() and enemy() fill
        // damageExeBase and actionDeath afterwards.
        am.iActionDamage.actionDamage = damage.add<actionDamage>();
    }

    /// <summary>
    /// A weapon item: it fires its bullet from the model's bullet point.
    /// </summary>
    static GameObject weapon(string name, stage s, int damage, string team, GameObject parent)
    {
        // With a parent, the weapon is a live child object. Without one, it becomes a prefab under
        // the inactive holder.
        var g = parent != null ? obj(name, parent) : prefab(name);
        var w = g.add<weapon>();
        w.bullet = s.bullet;
        w.intervalTime = 0.2f;
        g.add<IWeapon>().weapon = w;
        var wb = g.add<weaponBullet>();
        wb.damage = damage;
        wb.team = team;
        // Bullets start at speed 20 and reach up to 20.
        wb.bulletSpeed = wb.baseSpeed = 20;
        wb.firingRange = 20;
        // Only red-team weapons get rotationTarget.
        wb.rotationTarget = team == "red";
        wb.bulletFightType = bulletFightType.out_fight;
        // The timings before and after the attack and the attack interval, in seconds.
        wb.maeTime = 0.2f; wb.atoTime = 0.3f; wb.attackintervalTime = 1;
        return g;
    }

    /// <summary>
    /// The point that a fleeing enemy runs to, away from the player.
    /// </summary>
    static GameObject escapeCube()
    {
        // Each call makes a new escape-point prefab, so each enemy gets its own.
        var g = prefab("escapeCube");
        g.add<escapeCube>().agent = g.add<NavMeshAgent>();
        return g;
    }

    /// <summary>
    /// The AI's state selector prefab: roaming, battle and escape states.
    /// </summary>
    static iSelectAiState selector(stage s)
    {
        var g = prefab("selectAiState");
        var i = g.add<iSelectAiState>();
        var select = g.add<selectAiState>();
        i.selectAiStateBase = select;
        // Each state starts in its own action type: roaming moves, battle waits, and escape flees.
        select.normalAi = g.add<normalAi>();
        select.normalAi.iniAiActionType = aiType.aiMove;
        select.battleAi = g.add<aiBattle>();
        select.battleAi.selectAiState = select;
        select.battleAi.iniAiActionType = aiType.aiTaiki;
        // The battle state attacks within a distance of 10.
        select.battleAi.attackDis = 10;
        select.battleAi.aiTaikiExe = g.add<aiTaikiBase>();
        // The battle move step shares the battle state's wait step.
        var moveExe = g.add<aiMoveExe2>();
        moveExe.aiTaiki = select.battleAi.aiTaikiExe;
        select.battleAi.aiMoveExeBase = moveExe;
        select.escapeAi = g.add<aiEscape>();
        select.escapeAi.iniAiActionType = aiType.aiEscape;
        return i;
    }

    /// <summary>
    /// The AI's distance bands prefab, with the weighted moves for each band.
    /// </summary>
    static selectAiTargetDistance distances()
    {
        // Both bands use the same rate tables and differ only in distance: 20 for allRange and 3
        // for inFight.
        var g = prefab("selectAiTargetDistance");
        var select = g.add<selectAiTargetDistance>();
        foreach (string name in new[] { "allRange", "inFight" })
        {
            var band = obj(name, g);
            var d = band.add<aiTargetDistanceBase>();
            d.setDistance(name == "inFight" ? 3 : 20);
            var rates = band.add<aiDistanceAction>();
            rates.aiTargetDistanceBase = d;
            // The action names match the AI key names in enemy(). The short band weighs sagaru and
            // mawaru at 40 each, the middle band 50/30/20, and the long band only forwardMove.
            rates.shortDistance = new List<distanceActionRate> { new distanceActionRate { actionName = "sagaru", rate = 40 }, new distanceActionRate { actionName = "mawaru", rate = 40 } };
            rates.middleDistance = new List<distanceActionRate> { new distanceActionRate { actionName = "forwardMove", rate = 50 }, new distanceActionRate { actionName = "mawaru", rate = 30 }, new distanceActionRate { actionName = "jump", rate = 20 } };
            rates.longDistance = new List<distanceActionRate> { new distanceActionRate { actionName = "forwardMove", rate = 100 } };
            if (name == "allRange") select.aiTargetDistance_allRange = band; else select.aiTargetDistance_inFight = band;
        }
        // The selection starts on the allRange band.
        select.currentAiTargetDistan = select.aiTargetDistance_allRange;
        return select;
    }

    /// <summary>
    /// The trap prefabs: the shell (the spawn manager's trapObj) and a trap model whose trigger, armed, fires the
    /// trap's weapon at the player that walks in.
    /// </summary>
    public static (GameObject shell, GameObject model) trap(stage s)
    {
        // The shell and the model are separate prefabs, and the model is not placed under the
        // shell.
        GameObject root = prefab("trapShell");
        GameObject c = obj("trap", root);
        // A plain IChara, with no body(): no collider, controller, muteki or input.
        var ic = c.add<IChara>();
        var t = c.add<trap>();
        t.iChara = ic;
        c.add<team>().team1 = "red";
        c.add<UnityEngine.AI.NavMeshAgent>();
        var st = obj("status", c);
        ic.iStatus = st.add<IStatus>();
        ic.iStatus.status = st.add<Status>();
        // weapons is reused so the trap has an item manager and a weapon change.
        weaponChange wc = weapons(c, ic);
        var g = obj("modelManager", c);
        ic.iModelManager = g.add<IModelManager>();
        ic.iModelManager.modelManager = g.add<modelManager>();
        ic.iModelManager.modelManager.iChara = ic;
        wc.iModelManager = ic.iModelManager;
        var am = obj("actionManager", c);
        ic.iActionManager = am.add<IActionManager>();
        // actionManager2 gets only an attack action.
        var manager = am.add<actionManager2>();
        ic.iActionManager.actionManager = manager;
        manager.iActionAttack = am.add<IActionAttack>();
        var attack = am.add<trapActionAttack>();
        manager.iActionAttack.actionAttack = attack;
        attack.iChara = ic;
        var distance = obj("playerDistance", root);
        distance.add<playerDistanceManager>().chara = c;
        distance.add<playerDistanceBase>();

        GameObject m = prefab("trapModel");
        var info = m.add<trapModelInfo>();
        info.objName = "trap";
        info.attackIntervalTime = 1;
        var ms = obj("status", m);
        info.iStatus = ms.add<IStatus>();
        info.iStatus.status = ms.add<Status>();
        // The trap model has 1 HP.
        info.iStatus.status.hp = info.iStatus.status.hpMax = 1;
        info.mainWeaponEquipmentPos = obj("weaponPos", m);
        info.mainWeaponBulletPos = obj("bulletPos", m);
        // The trap attack fires from the model's bullet point.
        attack.attackPos.Add(info.mainWeaponBulletPos);
        var trigger = obj("trigger", m);
        trigger.layer = layer("gimmick");
        var box = trigger.add<BoxCollider>();
        box.isTrigger = true;
        box.size = new Vector3(2, 2, 2);
        info.trapTrigerCollision = trigger.add<trapTrigerCollision>();
        info.trapTrigerCollision.trapModelInfo = info;
        // The trigger starts inactive, so it detects nothing until it is switched on.
        trigger.SetActive(false);
        info.iniItemManager = m.add<iniItemManager>();
        var spike = weapon("spike", s, 2, "red", null);
        var held = spike.add<item>();
        held.itemType = itemType.武器;
        // The spike is listed in the model's iniItemManager, not in an item manager.
        info.iniItemManager.itemSuuList.Add(new itemSuu(held, 1));
        return (root, m);
    }
}
