/*
 * Drives the input pipeline with simulated key and axis changes and checks what each layer
 * reports. It covers keyConfig names read through keySet, the frame-by-frame state of one key, how
 * the current input set merges arrows and dodge keys, auto-run and mouse deltas, the input set
 * picked for each inputManagerModeType, blocking by game mode and the stop flag, the AI's diagonal
 * presses, playerMode booting an attack variant, and bootBase.copyAllComponent. Each test starts
 * from loadStage and advances time with Engine.Step or run. Assertions therefore read the state as
 * it stands after those frames.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using static build;

/// <summary>
/// Key configuration, key states, the input sets of each mode, the player modes and the boot variants.
/// </summary>
public class InputTests : emptyScene
{
    /// <summary>
    /// Checks the down, held and up edges by name. Then set() on the scene's keyConfig takes
    /// another config's bindings; here MainMenu is bound to M and is read under the name
    /// "MainMenuManager".
    /// </summary>
    [Fact]
    public void keyConfigBindsEachNameThatKeySetAnswers()
    {
        loadStage();
        // Read between frames, as the scripts of the coming frame would.
        Input.SetKey(KeyCode.Space, true);
        // With no step since SetKey, the fresh press reads as held and as down in the same read.
        Assert.True(keySet.GetKey("Jump") && keySet.GetKeyDown("Jump"));
        Engine.Step(frame);
        Assert.True(keySet.GetKey("Jump"));
        // One Engine.Step later the down edge is gone while the key still reads as held.
        Assert.False(keySet.GetKeyDown("Jump"));
        Input.SetKey(KeyCode.Space, false);
        // The release shows as an up edge without stepping a frame.
        Assert.True(keySet.GetKeyUp("Jump"));

        // The replacement config sets only the field under test, and set() is called on the
        // existing component found by name.
        var other = obj("otherConfig").add<keyConfig>();
        other.MainMenu = KeyCode.M;
        GameObject.Find("keyConfig").GetComponent<keyConfig>().set(other);
        Input.SetKey(KeyCode.M, true);
        Assert.True(keySet.GetKeyDown("MainMenuManager"));
    }

    /// <summary>
    /// Holds Mouse0 for the first pressedFrames steps, then records the key's state after each of
    /// the frames steps, one entry per frame. For pressedFrames 3 and frames 5, the key is held on
    /// steps 0 to 2 and released on steps 3 and 4.
    /// </summary>
    static List<keyStateType> states(iInputKey key, int pressedFrames, int frames)
    {
        var seen = new List<keyStateType>();
        for (int i = 0; i < frames; i++)
        {
            Input.SetKey(KeyCode.Mouse0, i < pressedFrames);
            Engine.Step(frame);
            seen.Add(key.getKeyState());
        }
        return seen;
    }

    /// <summary>
    /// Attack reads Mouse0. A one-frame press goes down, then up, with no downing between. A
    /// three-frame hold goes down, downing twice, up on the first released frame, then none.
    /// </summary>
    [Fact]
    public void aOneFramePressAndAHeldKeyWalkThroughTheirStates()
    {
        stage s = loadStage();
        s.player.iActionManager.setRock(true);
        iInputKey attack = s.player.iInputManager.getIInputKey("attack");
        var none = keyStateType.none; var down = keyStateType.down; var downing = keyStateType.downing; var up = keyStateType.up;

        Assert.Equal(new[] { down, up, none, none }, states(attack, 1, 4));
        Assert.Equal(new[] { down, downing, downing, up, none }, states(attack, 3, 5));
    }

    [Fact]
    public void theSetMergesArrowsIntoEightDirectionsAndTheDodgeKeys()
    {
        stage s = loadStage();
        s.player.iActionManager.setRock(true);
        currentInputKey current = s.player.iInputManager.getCurrentInputKey();
        // Each case pairs held arrows with the merged arrow action expected. Two perpendicular
        // arrows give the diagonal, up and down together resolve to arrow_up, one arrow gives
        // itself, and no keys give none.
        var cases = new (KeyCode[] keys, inputKeyActionType arrow)[]
        {
            (new[] { KeyCode.UpArrow, KeyCode.LeftArrow }, inputKeyActionType.arrow_upLeft),
            (new[] { KeyCode.DownArrow, KeyCode.RightArrow }, inputKeyActionType.arrow_downRight),
            (new[] { KeyCode.DownArrow, KeyCode.LeftArrow }, inputKeyActionType.arrow_downLeft),
            (new[] { KeyCode.UpArrow, KeyCode.DownArrow }, inputKeyActionType.arrow_up),
            (new[] { KeyCode.LeftArrow }, inputKeyActionType.arrow_left),
            (new KeyCode[0], inputKeyActionType.none),
        };
        foreach (var c in cases)
        {
            foreach (KeyCode k in c.keys) Input.SetKey(k, true);
            // Two frames of holding come before the check, and three released frames come before
            // the next case, so each case starts from released keys.
            run(frame * 2);
            Assert.Equal(c.arrow, current.arrowInputKeyAction);
            foreach (KeyCode k in c.keys) Input.SetKey(k, false);
            run(frame * 3);
        }

        // With E and Q held together, the dodge action is kaihi_left with state down. Releasing Q
        // leaves E, which reads as kaihi_right, and releasing E as well gives none.
        Input.SetKey(KeyCode.E, true);
        Input.SetKey(KeyCode.Q, true);
        Engine.Step(frame);
        Assert.Equal(inputKeyActionType.kaihi_left, current.kaihiInputKeyAction);
        Assert.Equal(keyStateType.down, current.kaihiInputKeyState);
        Input.SetKey(KeyCode.Q, false);
        Engine.Step(frame);
        Assert.Equal(inputKeyActionType.kaihi_right, current.kaihiInputKeyAction);
        Input.SetKey(KeyCode.E, false);
        Engine.Step(frame);
        Assert.Equal(inputKeyActionType.none, current.kaihiInputKeyAction);
    }

    /// <summary>
    /// Auto-run right moves the player more than 1 unit in half a second with no key held, and
    /// arrow_right reads as downing. A Mouse X axis of 3 reads as getMouseX 3 after one step while
    /// Y stays 0, and ini() clears it back to 0.
    /// </summary>
    [Fact]
    public void autoRunHoldsItsArrowAndTheMouseKeyReadsTheFramesMovement()
    {
        stage s = loadStage();
        // The cast expects the default mode's set to be inputSetManagerPlayer3, the set that has
        // setAutoRun and the mouse getters.
        var keys = (inputSetManagerPlayer3)s.player.iInputManager.getCurrentInputSetMnager();
        float x = s.player.transform.position.x;
        keys.setAutoRun(autoRunType.right);
        run(0.5f);
        Assert.True(s.player.transform.position.x > x + 1);
        Assert.Equal(keyStateType.downing, keys.getInputSetKey("arrow_right").getKeyState());

        Input.SetAxis("Mouse X", 3);
        Engine.Step(frame);
        Assert.Equal(3, keys.getMouseX());
        Assert.Equal(0, keys.getMouseY());
        s.player.iInputManager.ini();
        Assert.Equal(0, keys.getMouseX());
    }

    /// <summary>
    /// For each mode, setting inputManagerModeType and calling setAwake must make
    /// getCurrentInputSetMnager return that mode's set. Holding LeftArrow for 0.3 s must then move
    /// the player more than 0.5 in -x, with z unchanged to 2 decimals. The ai mode has no set
    /// assigned here, so changeMode returns null.
    /// </summary>
    [Fact]
    public void eachModesInputSetMovesTheCharacterTheWayItsKeysSay()
    {
        stage s = loadStage();
        InputManager manager = s.player.iInputManager.inputManager;
        InputModeManager modes = manager.IInputModeManager.inputModeManager;
        var player3 = modes.keybordMouse;
        // Each copied set is stored into the mode manager's field inside the same tuple, so the
        // mode switch finds the same object the test compares against.
        var sets = new (inputManagerModeType mode, inputSetManagerBase set)[]
        {
            (inputManagerModeType.keybord, modes.keybord = copyKeys<inputPlayer>(player3)),
            (inputManagerModeType.Mouse, modes.mouse = copyKeys<inputPlayer2>(player3)),
            (inputManagerModeType.sumaho, modes.sumaho = copyKeys<inputPlayerSumaho>(player3)),
            (inputManagerModeType.keybordMouse, player3),
        };
        foreach (var m in sets)
        {
            manager.inputManagerModeType = m.mode;
            s.player.iInputManager.setAwake();
            Assert.Same(m.set, s.player.iInputManager.getCurrentInputSetMnager());
            Vector3 start = s.player.transform.position;
            hold(KeyCode.LeftArrow, 0.3f);
            Assert.True(start.x - s.player.transform.position.x > 0.5f);
            Assert.Equal(start.z, s.player.transform.position.z, 2);
            // A short run after each hold separates one mode's case from the next.
            run(0.1f);
        }
        manager.inputManagerModeType = inputManagerModeType.ai;
        Assert.Null(modes.changeMode(inputManagerModeType.ai));
    }

    /// <summary>
    /// Another mode's input set, holding the same keys as the keyboard-and-mouse one.
    /// </summary>
    static T copyKeys<T>(inputSetManagerBase from) where T : inputSetManagerBase
    {
        // The new set sits beside the source under the same parent and is given the same input
        // manager and key-list objects, so one key press drives both. Only currentInputKey is its
        // own, so the merged state is kept apart.
        var set = obj(typeof(T).Name, from.transform.parent.gameObject).add<T>();
        set.iInputManager = from.iInputManager;
        set.iInputkeyList = from.iInputkeyList;
        set.arrowKeyList = from.arrowKeyList;
        set.kaihiKeyList = from.kaihiKeyList;
        set.currentInputKey = set.gameObject.add<currentInputKey>();
        return set;
    }

    /// <summary>
    /// After an IInputKeys holding an InputKeyList1 is added to the current set's object, a Mouse Y
    /// axis of -2 and one step make getMouse_y read -2.
    /// </summary>
    [Fact]
    public void aSetThatKeepsTheOlderKeyListsMapsTheMouseIntoThem()
    {
        stage s = loadStage();
        var keys = s.player.iInputManager.getCurrentInputSetMnager();
        var older = keys.gameObject.add<IInputKeys>();
        older.inputKeys = keys.gameObject.add<InputKeyList1>();
        Input.SetAxis("Mouse Y", -2);
        Engine.Step(frame);
        Assert.Equal(-2, older.getMouse_y());
    }

    /// <summary>
    /// In menuMode, a held UpArrow neither moves the player nor changes the arrow_up state. Back in
    /// actionMode, setStopFlg(true) still keeps the player in place, and once it is cleared the
    /// same hold moves it more than 0.5 in +z.
    /// </summary>
    [Fact]
    public void inputIsBlockedOutsideActionModeAndWhileStopped()
    {
        stage s = loadStage();
        Transform p = s.player.transform;
        mainManager main = GameObject.Find("mainManager").GetComponent<mainManager>();
        Vector3 start = p.position;

        main.setGameMode(gameMode.menuMode);
        hold(KeyCode.UpArrow, 0.3f);
        Assert.Equal(start, p.position);
        Assert.Equal(keyStateType.none, s.player.iInputManager.getIInputKey("arrow_up").getKeyState());
        main.setGameMode(gameMode.actionMode);

        s.player.iInputManager.setStopFlg(true);
        hold(KeyCode.UpArrow, 0.3f);
        Assert.Equal(start, p.position);
        s.player.iInputManager.setStopFlg(false);
        hold(KeyCode.UpArrow, 0.3f);
        Assert.True(p.position.z > start.z + 0.5f);
    }

    [Fact]
    public void theAiPressesBothKeysOfEveryDiagonal()
    {
        stage s = loadStage(true);
        run(0.1f);
        IAiChara e = s.enemySpawn.GetComponentInChildren<IAiChara>();
        // Clearing search and target and fixing the normal AI to aiGuard leaves aiAction, set by
        // name, as the key the AI presses. Each diagonal's ToString name must come back as the
        // merged arrow action after two frames.
        e.IAi.enemyAiBase.searchFlg = false;
        e.IAi.enemyAiBase.target = null;
        var select = (selectAiState)e.IAi.enemyAiBase.iSelectAiState.selectAiStateBase;
        select.normalAi.setAiType(aiType.aiGuard);
        foreach (var d in new[] { inputKeyActionType.arrow_downLeft, inputKeyActionType.arrow_downRight, inputKeyActionType.arrow_upLeft })
        {
            select.normalAi.aiAction = d.ToString();
            run(frame * 2);
            Assert.Equal(d, e.iInputManager.getCurrentInputKey().arrowInputKeyAction);
        }
    }

    [Fact]
    public void playerModePicksItsSettingsAndBootsTheAttackItNames()
    {
        stage s = loadStage();
        IActionAttack facade = s.player.iActionManager.getIActionAttack();
        // A step after Destroy lets the removal take effect before the boot is attached, since
        // Unity destroys at the end of the frame.
        Object.Destroy(facade.actionAttack);
        Engine.Step(frame);
        var boot = facade.actionAttackBoot = facade.gameObject.add<actionAttackBoot>();
        // The package list ends up with actionAttackAnim at index 0 and actionJumpAttack at index
        // 1.
        foreach (System.Type variant in new[] { typeof(actionAttackAnim), typeof(actionJumpAttack) })
        {
            var package = prefab(variant.Name);
            var attack = (actionAttackBase)package.AddComponent(variant);
            attack.iChara = s.player;
            attack.actionCheck = facade.GetComponent<ActionCheckAttack>();
            boot.actionAttackPackageList.Add(package);
        }

        var holder = obj("playerMode");
        // The holder stays inactive while playerMode and its three charaModes are filled in, so
        // its setup runs only after activation. The third charaMode names package 1 and auto-run
        // up, and the asserts show that playerModeType.fix picks it and boots actionJumpAttack.
        holder.SetActive(false);
        var mode = boot.playerMode = holder.add<playerMode>();
        mode.playerModeType = playerModeType.fix;
        mode.iChara = s.player;
        mode.iCameraManager = s.player.iCameraManager;
        for (int i = 0; i < 3; i++) mode.charaModeList.Add(holder.add<charaMode>());
        mode.charaModeList[2].actionAttackBootBangou = 1;
        mode.charaModeList[2].autoRun = autoRunType.up;
        holder.SetActive(true);

        Assert.IsType<actionJumpAttack>(facade.actionAttack);
        Assert.Same(mode.charaModeList[2], mode.currentCharaMode);
        float z = s.player.transform.position.z;
        float y = s.player.transform.position.y;
        // One Space press with auto-run up moves the player more than 1 forward in z in half a
        // second, with y unchanged to 2 decimals.
        press(KeyCode.Space);
        run(0.5f);
        Assert.True(s.player.transform.position.z > z + 1);
        Assert.Equal(y, s.player.transform.position.y, 2);
    }

    /// <summary>
    /// copyAllComponent runs on a bootBase added to the source itself. The copy on "to" keeps
    /// playing, addSpeed 3 and the disabled state, and an AudioSource appears on "to" as well.
    /// </summary>
    [Fact]
    public void copyAllComponentCopiesABehavioursProperties()
    {
        var from = obj("from");
        var jump = from.add<ActionJump_pushing>();
        jump.playing = true;
        jump.addSpeed = 3;
        jump.enabled = false;
        from.add<AudioSource>();
        var to = obj("to");
        from.add<bootBase>().copyAllComponent(from, to);
        var copy = to.GetComponent<ActionJump_pushing>();
        Assert.True(copy.playing);
        Assert.Equal(3, copy.addSpeed);
        Assert.False(copy.enabled);
        Assert.True(to.GetComponent<AudioSource>());
    }
}
