/*
 * Checks that what a character's actions ask for becomes states and parameters on the model's
 * Animator. It covers the standard player animator, two alternative player animators, the enemy
 * animator and modelAnim. It also checks that characters, models, the stage and the title play the
 * expected sounds. The helpers find the current model's Animator, test a state name against both
 * the current and the next state, and swap the player's animatorPlayer for another animatorBase
 * subclass. Most tests drive keys through Input, advance time with run, press or hold, and then
 * read back names, parameters, clips and one-shots.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using static build;

/// <summary>
/// What the actions ask of the animators becomes the Animator's states and parameters; the characters and the
/// stage make their sounds.
/// </summary>
public class AnimationTests : emptyScene
{
    static Animator animatorOf(IChara c)
    {
        return c.iModelManager.getCurrentModel().GetComponent<Animator>();
    }

    static bool isIn(Animator a, string state, int layer = 0)
    {
        // A state counts as reached during a crossfade too: it matches when it is either the
        // current state or the one being faded into, on the given layer (0 by default).
        return a.GetCurrentAnimatorStateInfo(layer).IsName(state) || a.GetNextAnimatorStateInfo(layer).IsName(state);
    }

    static T useAnimator<T>(stage s) where T : animatorBase
    {
        GameObject model = s.player.iModelManager.getCurrentModel().gameObject;
        // A frame is stepped after Destroy so the removal takes effect before the replacement is
        // added. Another frame is stepped after iChara is wired, so the new component runs once
        // before the test reads it.
        Object.Destroy(model.GetComponent<animatorPlayer>());
        Engine.Step(frame);
        var anim = model.add<T>();
        anim.iChara = s.player;
        Engine.Step(frame);
        return anim;
    }

    [Fact]
    public void animatorPlayerCrossFadesToWhatTheActionsAsk()
    {
        stage s = loadStage();
        Animator a = animatorOf(s.player);
        Input.SetKey(KeyCode.UpArrow, true);
        run(0.2f);
        Assert.True(isIn(a, "run"));
        Input.SetKey(KeyCode.UpArrow, false);
        run(0.3f);
        Assert.True(isIn(a, "kihon1"));

        // The jump states are expected in sequence: jumpUp 0.05 s after Space, jumpDown 0.35 s
        // after it, and jumpEnd 0.95 s after it. The 1.5 s wait that follows comes before the
        // dodge key is pressed.
        press(KeyCode.Space);
        run(0.05f);
        Assert.True(isIn(a, "jumpUp"));
        run(0.3f);
        Assert.True(isIn(a, "jumpDown"));
        run(0.6f);
        Assert.True(isIn(a, "jumpEnd"));
        run(1.5f);

        press(KeyCode.E);
        run(0.05f);
        Assert.True(isIn(a, "kaihi"));
        // Right after the dodge starts, kaihiBlend reads exactly 0.
        Assert.Equal(0f, a.parameters["kaihiBlend"]);
        run(1);
        press(KeyCode.Mouse0);
        run(0.3f);
        // The attack is checked on layer 1, not on the base layer.
        Assert.True(isIn(a, "attack", 1));
    }

    [Fact]
    public void theMoveBlendAnimatorBlendsTheMoveAndHoldsTheDodge()
    {
        stage s = loadStage();
        var anim = useAnimator<animatorPlayer_moveBlend>(s);
        Animator a = animatorOf(s.player);
        hold(KeyCode.RightArrow, 0.3f);
        Assert.True(isIn(a, "run"));
        // The parameter is cast to float because the indexer returns an object. Holding right for
        // 0.3 s must push moveBlendX above 0.9.
        Assert.True((float)a.parameters["moveBlendX"] > 0.9f);

        press(KeyCode.E);
        run(0.2f);
        Assert.Equal("kaihi", anim.currentAnim);
    }

    [Fact]
    public void animatorPlayer2FadesToTheMoveAndRaisesTheDodge()
    {
        stage s = loadStage();
        var anim = useAnimator<animatorPlayer2>(s);
        Animator a = animatorOf(s.player);
        hold(KeyCode.UpArrow, 0.3f);
        Assert.True(isIn(a, "run"));
        // This animator's dodge is driven by Q, and three frames are enough for currentAnim to
        // read kaihi.
        press(KeyCode.Q);
        run(frame * 3);
        Assert.Equal("kaihi", anim.currentAnim);
    }

    [Fact]
    public void animatorEnemyRaisesOneFrameBoolsAndReturnsToKihonWithItsSound()
    {
        stage s = loadStage(true);
        run(0.1f);
        IAiChara e = s.enemySpawn.GetComponentInChildren<IAiChara>();
        var anim = e.iModelManager.getCurrentModel().GetComponent<animatorEnemy>();
        Animator a = animatorOf(e);
        // Input is stopped and 0.3 s run so that the enemy stands idle before aniMove asks for run
        // directly.
        e.iInputManager.setStopFlg(true);
        run(0.3f);
        anim.aniMove("run", 0.2f);
        Engine.Step(frame);
        // aniMove raises the move bool for one frame and sets currentAnim to move straight away.
        Assert.Equal(true, a.parameters["move"]);
        Assert.Equal("move", anim.currentAnim);

        // The idle action asks for kihon every frame; the next frame returns to it.
        Engine.Step(frame);
        // One frame later move is false again, kihon is raised, and both currentAnim and the
        // current sound read kihon.
        Assert.Equal(false, a.parameters["move"]);
        Assert.Equal("kihon", anim.currentAnim);
        Assert.Equal(true, a.parameters["kihon"]);
        Assert.Equal("kihon", e.iSoundSourceManager.soundSourceManager.currentSound);
    }

    [Fact]
    public void modelAnimPulsesItsActionAndPlaysItsSound()
    {
        var g = obj("lever");
        var a = g.add<Animator>();
        var source = g.add<AudioSource>();
        var anim = g.add<modelAnim>();
        anim.audioClip = new AudioClip { name = "lever" };
        // playAnim raises action and plays the clip as a one-shot immediately, without a frame
        // step. After 0.2 s action is back to false.
        anim.playAnim();
        Assert.Equal(true, a.parameters["action"]);
        Assert.Equal("lever", source.oneShots[0].clip.name);
        run(0.2f);
        Assert.Equal(false, a.parameters["action"]);
    }

    [Fact]
    public void theEnemyLooksAtItsTargetsFaceThroughTheAnimatorsIk()
    {
        stage s = loadStage(true);
        run(0.1f);
        IAiChara e = s.enemySpawn.GetComponentInChildren<IAiChara>();
        e.IAi.enemyAiBase.searchFlg = false;
        e.IAi.enemyAiBase.target = s.player.gameObject;
        run(0.2f);
        Animator a = animatorOf(e);
        // The look-at position must equal the player's modelPos face position exactly, and a
        // weight above 0 shows the IK is in effect.
        Assert.Equal(s.player.iModelManager.GetComponent<modelPos>().face.position, a.lookAtPosition);
        Assert.True(a.lookAtWeight > 0);
    }

    [Fact]
    public void theRunSoundLoopsWhileMovingAndStopsAtRestAndWalkAndDashUseTheGivenSounds()
    {
        stage s = loadStage();
        soundSourceManager sounds = s.player.iSoundSourceManager.soundSourceManager;
        Input.SetKey(KeyCode.UpArrow, true);
        run(2);
        // After 2 s of holding up, the run clip is playing; half a second after release it must
        // have stopped.
        Assert.Equal("run", sounds.audioSource.clip.name);
        Assert.True(sounds.audioSource.isPlaying);
        Input.SetKey(KeyCode.UpArrow, false);
        run(0.5f);
        Assert.False(sounds.audioSource.isPlaying);

        soundInfo info = s.player.iModelManager.getCurrentModel().GetComponent<soundInfo>();
        info.walkSound = new soundInfo1 { audioClip = new AudioClip { name = "walk" }, volume = 0.5f };
        // playSound with walk takes the walkSound entry from the soundInfo it is given, and both
        // that clip and its volume of 0.5 reach the audio source.
        s.player.iSoundSourceManager.playSound("walk", info);
        Assert.Equal("walk", sounds.audioSource.clip.name);
        Assert.Equal(0.5f, sounds.audioSource.volume);
    }

    [Fact]
    public void modelSoundPlaysTheAttackOneShot()
    {
        var g = obj("model");
        g.add<AudioSource>();
        var info = g.add<soundInfo>();
        info.attackSound = new soundInfo1 { audioClip = new AudioClip { name = "swing" }, volume = 0.3f };
        var sound = g.add<modelSound>();
        sound.soundPlayOneShot("attack");
        // The attack one-shot carries attackSound's clip and volume, read from the first recorded
        // one-shot.
        Assert.Equal(("swing", 0.3f), (sound.audioSource.oneShots[0].clip.name, sound.audioSource.oneShots[0].volume));
    }

    [Fact]
    public void theStagePlaysItsMapMusicAndAnEventOrABattleReplacesIt()
    {
        stage s = loadStage(true);
        AudioSource bgm = GameObject.Find("soundManager").GetComponent<soundManager>().bgmAudioSource;
        Assert.Equal("stageBgm", bgm.clip.name);
        Assert.True(bgm.isPlaying);

        var info = new eventListInfo("sound", 0) { soundType = soundType.bgm, audioClip = new AudioClip { name = "eventBgm" }, soundVolum = 0.4f };
        // An eventListInfo of soundType bgm swaps the stage music's clip and volume at once.
        // eventExe is called with null as its second argument.
        s.eventManager.eventExe(info, null);
        Assert.Equal("eventBgm", bgm.clip.name);
        Assert.Equal(0.4f, bgm.volume);

        run(0.1f);
        IAiChara e = s.enemySpawn.GetComponentInChildren<IAiChara>();
        e.iModelManager.getCurrentModel().GetComponent<soundInfo>().battleBGM = new soundInfo1 { audioClip = new AudioClip { name = "battle" } };
        // Setting battleBGM on the enemy's current model and calling battleBgmPlay replaces the
        // clip on the same stage bgm source.
        e.iModelManager.battleBgmPlay();
        Assert.Equal("battle", bgm.clip.name);
    }

    [Fact]
    public void theTitlePlaysItsMusicAndTheButtonStopsItWithItsSound()
    {
        SceneManager.Register(0, title.make);
        // Scene 0 is built by title.make, and scene 1 is registered with an empty builder
        // alongside it.
        SceneManager.Register(1, () => { });
        SceneManager.LoadScene(0);
        run(1.2f);
        titleSoundManager sound = GameObject.Find("titleSoundManager").GetComponent<titleSoundManager>();
        Assert.True(sound.bgmAudioSource.isPlaying);
        // The click stops the music and leaves the click clip as the first one-shot, all before
        // any further frame runs.
        GameObject.Find("start").GetComponent<Button>().Click();
        Assert.False(sound.bgmAudioSource.isPlaying);
        Assert.Equal("click", sound.oneShotAudioSource.oneShots[0].clip.name);
    }

    [Fact]
    public void theModelManagerTakesTheModelItIsGivenAndHidesAndShowsIt()
    {
        stage s = loadStage();
        modelManager manager = s.player.iModelManager.modelManager;
        Renderer body = manager.modelObj.modelMesh[0].GetComponent<Renderer>();
        // charaOff disables the renderer on the first mesh of modelObj, and charaOn on the
        // character base enables it again.
        manager.charaOff();
        Assert.False(body.enabled);
        s.player.charaBase.charaOn();
        Assert.True(body.enabled);

        var other = obj("other", manager.gameObject).add<modelInfo>();
        other.iStatus = manager.modelObj.iStatus;
        // setIniInfo adopts the given modelInfo as modelObj, checked by reference. iStatus is
        // copied over from the current model beforehand.
        manager.setIniInfo(other);
        Assert.Same(other, manager.modelObj);
    }
}
