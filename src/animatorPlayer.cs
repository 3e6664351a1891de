/*
 * Drives the player model's Animator mostly by CrossFade calls on layer 0 rather than bools.
 * Request methods store a state hash in currentStateHash and a hold time. Each Update, with no
 * playing gate, clears the bool parameters, counts time down, crossfades into the requested state
 * with a 0.1 s blend and marks the request done by setting currentStateHash to kihonState. Once no
 * request is pending and time has reached 0, it crossfades to kihon1 at speed 1 and plays the
 * kihon sound once. aniAttack differs, crossfading on layer 1 straight away.
 */
using UnityEngine;

public class animatorPlayer : animatorBase {

    int damageState;
    int attackState;
    int fukitobasiState;
    int kaihiState;
    int backStepState;
    int guardState;
    int guardImpactState;
    int rightWState;
    int leftWState;
    int moveState;
    int deathState;
    int danceState;
    int furafuraState;
    int kihonState;
    /// <summary>
    /// Copy of kihonAnim, refreshed by OnEnable, Start and every syokika, then sent as the
    /// kihonBlend float.
    /// </summary>
    int kihonBlend;
    int jumpUpState;
    int jumpDownState;
    int jumpEndState;

    /// <summary>
    /// Pending request; kihonState, like the initial 0, matches no branch in Update and so means
    /// none.
    /// </summary>
    int currentStateHash;
    AnimatorStateInfo stateInfo;
    /// <summary>
    /// Name of the last state crossfaded to; IModelManager.getCurrentAnime reads it.
    /// </summary>
    public string currentAnim;
    public int kihonAnim;
    public int attackSuu;

    public float runAnim = 0;
    private float runBlend = 0;
    /// <summary>
    /// Set by aniMove, battleChange and murabitoChange, but copied to animator.speed only inside
    /// aniMove.
    /// </summary>
    private float aniWalkSpeed = 1;

    public float battleWalkSpeed = 1;
    public float muraWalkSpeed = 1;

    public float dashAnim = 5;
    public float attackDashAnim = 7;
    public float walkAnim = 6;
    public float ranzoku1Anim_1 = 1;
    public float ranzoku1Anim_2 = 1;
    public float kaihiTime;

    void OnEnable() {
        this.kihonBlend = kihonAnim;
        // OnEnable can run before Start, and Awake fills animator only when the component exists,
        // hence the guard.
        if (this.animator) {
            this.animator.SetFloat("kihonBlend", this.kihonBlend);
        }
    }

    // Use this for initialization
    public override void Start() {
        base.Start();

        //アニメーションのステート番号を確保しておく

        this.kihonState = Animator.StringToHash("Base Layer.kihon");

        this.damageState = Animator.StringToHash("Base Layer.damage1_002");
        this.rightWState = Animator.StringToHash("Base Layer.rightWalk");
        this.leftWState = Animator.StringToHash("Base Layer.leftWalk");
        this.attackState = Animator.StringToHash("Base Layer.attack");
        this.fukitobasiState = Animator.StringToHash("Base Layer.fukitobasi");
        this.moveState = Animator.StringToHash("Base Layer.move");
        this.deathState = Animator.StringToHash("Base Layer.death");
        this.furafuraState = Animator.StringToHash("Base Layer.furafura");
        this.kaihiState = Animator.StringToHash("Base Layer.kaihi");
        this.backStepState = Animator.StringToHash("Base Layer.backStep");
        this.guardState = Animator.StringToHash("Base Layer.guard");
        this.guardImpactState = Animator.StringToHash("Base Layer.guardImpact");
        this.jumpUpState = Animator.StringToHash("Base Layer.jumpUp");
        this.jumpDownState = Animator.StringToHash("Base Layer.jumpDown");
        this.jumpEndState = Animator.StringToHash("Base Layer.jumpEnd");
        this.danceState = Animator.StringToHash("Base Layer.dance");

        runBlend = walkAnim;
        kihonBlend = kihonAnim;
    }

    // Animatorのsetで指定した時間を秒単位で消化する
    // "kihon"以外のアニメーションが動いている場合は"kihon"の動画が流れないというようにしている
    void Update() {
        stateInfo = animator.GetCurrentAnimatorStateInfo(0);
        syokika();
        // Unclamped, so time keeps falling below 0 while idle; the kihon test uses <= 0 and each
        // new request overwrites it.
        setTime(time - Time.deltaTime);
        // After a jump request fires, currentStateHash becomes kihonState, so the chain below
        // matches nothing and the 100 s hold keeps kihon off.
        if (currentStateHash == jumpUpState) {
            // CrossFade arguments: a 0.1 s transition on layer 0 starting from normalized time 0,
            // so the target restarts from its first frame.
            this.animator.CrossFade("jumpUp", 0.1f, 0, 0f);
            currentAnim = "jumpUp";
            currentStateHash = kihonState;

        }
        if (currentStateHash == jumpDownState) {
            this.animator.CrossFade("jumpDown", 0.1f, 0, 0f);
            currentAnim = "jumpDown";
            currentStateHash = kihonState;

        }
        if (currentStateHash == jumpEndState) {
            this.animator.CrossFade("jumpEnd", 0.1f, 0, 0f);
            currentAnim = "jumpEnd";
            currentStateHash = kihonState;
        }
        else if (currentStateHash == guardState) {
            this.animator.CrossFade("guard", 0.1f, 0, 0f);
            currentAnim = "guard";
            currentStateHash = kihonState;
        }
        else if (currentStateHash == guardImpactState) {
            this.animator.CrossFade("guardImpact", 0.1f, 0, 0f);
            currentAnim = "guardImpact";
            currentStateHash = kihonState;
        }
        else if (currentStateHash == moveState) {
            stateInfo = animator.GetCurrentAnimatorStateInfo(0);
            // Skips the crossfade when run is already the next state, so a move request repeated
            // during the 0.1 s blend does not restart it; if run is current, nothing is sent
            // either.
            if ((!stateInfo.IsName("run")) && (animator.GetNextAnimatorStateInfo(0).IsName("run"))) {
                //何もしない
            } else
              if (!stateInfo.IsName("run")) {
                this.animator.CrossFade("run", 0.1f, 0, 0f);
                // currentAnim records move, not run, even though the state crossfaded to is run.
                currentAnim = "move";
            }
            currentStateHash = kihonState;
        }
        else if (currentStateHash == rightWState) {
            // A repeated turn request while currentAnim already names this turn sends nothing.
            if (currentAnim != "rightMawaru") {
                this.animator.CrossFade("rightTurn", 0.1f, 0, 0f);
                currentAnim = "rightMawaru";
            }
            currentStateHash = kihonState;
        }
        else if (currentStateHash == leftWState) {
            if (currentAnim != "leftMawaru") {
                this.animator.CrossFade("leftTurn", 0.1f, 0, 0f);
                currentAnim = "leftMawaru";
            }
            currentStateHash = kihonState;
        }
        else if (currentStateHash == attackState) {
            this.animator.CrossFade("attack", 0.1f, 0, 0f);
            currentAnim = "attack";
            currentStateHash = kihonState;
        }
        else if (currentStateHash == kaihiState) {
            this.animator.CrossFade("kaihi", 0.1f, 0, 0f);
            currentAnim = "kaihi";
            currentStateHash = kihonState;
        }
        else if (currentStateHash == backStepState) {
            this.animator.CrossFade("backStep", 0.1f, 0, 0f);
            currentAnim = "backStep";
            currentStateHash = kihonState;
        }
        else if (currentStateHash == danceState) {
            this.animator.CrossFade("dance", 0.1f, 0, 0f);
            currentAnim = "dance";
            currentStateHash = kihonState;
        }
        else if (currentStateHash == furafuraState) {
            this.animator.CrossFade("furafura", 0.1f, 0, 0f);
            currentAnim = "furafura";
            currentStateHash = kihonState;
        }
        else if (currentStateHash == deathState) {
            this.animator.CrossFade("death", 0.1f, 0, 0f);
            currentAnim = "death";
            currentStateHash = kihonState;
        }
        else if (currentStateHash == damageState) {
            this.animator.CrossFade("damage", 0.1f, 0, 0f);
            currentAnim = "damage";
            currentStateHash = kihonState;
        }
        else if (currentStateHash == fukitobasiState) {
            // fukitobasi alone uses a bool; syokika clears it on the next frame, so it is true for
            // one Update only.
            this.animator.SetBool("fukitobasi", true);
            this.currentAnim = "fukitobasi";
            currentStateHash = kihonState;
        }
        else if (currentAnim != "kihon" && time <= 0) {
            this.currentAnim = "kihon";
            animator.SetFloat("kihonBlend", this.kihonBlend);
            this.animator.CrossFade("kihon1", 0.1f, 0, 0f);
            // Resets any speed aniMove set, for example 1.5 after attackDash.
            this.animator.speed = 1;
            iChara.iSoundSourceManager.playSound("kihon", GetComponent<soundInfo>());
        }
    }

    void syokika() {
        // Re-copying kihonAnim each frame lets a changed kihonAnim take effect at the next return
        // to idle.
        this.kihonBlend = kihonAnim;

        this.animator.SetBool("attack1", false);
        this.animator.SetBool("attack2", false);
        this.animator.SetBool("damage", false);
        this.animator.SetBool("furafura", false);
        this.animator.SetBool("death", false);
        this.animator.SetBool("fukitobasi", false);

        this.animator.SetBool("kaihi", false);
        this.animator.SetBool("kihon", false);
        this.animator.SetBool("jumpUp", false);
        this.animator.SetBool("jumpDown", false);
        this.animator.SetBool("jumpEnd", false);
        this.animator.SetBool("guard", false);
        this.animator.SetBool("guardImpact", false);
        this.animator.SetBool("move", false);
        this.animator.SetBool("rightMawaru", false);
        this.animator.SetBool("leftMawaru", false);
        this.animator.SetBool("backStep", false);
    }

    public override void jumpUp() {

        currentStateHash = jumpUpState;
        // A 100 s hold keeps kihon off until another request, such as jumpDown or jumpEnd,
        // replaces the timer.
        setTime(100f);
    }

    public override void jumpDown() {

        currentStateHash = jumpDownState;
        setTime(100f);
    }

    public override void jumpEnd() {

        currentStateHash = jumpEndState;
        // The 1 s hold lets kihon resume about one second after the jumpEnd crossfade.
        setTime(1f);
    }

    void aniguard() {
        setTime(0.1f);
        currentStateHash = guardState;
    }
    void aniguardImpact() {
        setTime(0.3f);
        currentStateHash = guardImpactState;
    }

    public override void aniMove(string move, float moveTime) {
        iChara.iSoundSourceManager.playSound(move, GetComponent<soundInfo>());
        float moveBlend = 0;
        if (move == "walk") {
            moveBlend = walkAnim;
            this.animator.SetFloat("moveBlend", moveBlend);
            aniWalkSpeed = 1;
        }
        else if (move == "run") {
            moveBlend = runAnim;
            this.animator.SetFloat("moveBlend", moveBlend);
            aniWalkSpeed = 1;
        }
        else if (move == "dash") {
            moveBlend = dashAnim;
            this.animator.SetFloat("moveBlend", moveBlend);
            // Unlike animatorEnemy, dash runs at speed 1 here; only attackDash is sped up, to 1.5.
            aniWalkSpeed = 1;
        }
        else if (move == "attackDash") {
            moveBlend = attackDashAnim;
            this.animator.SetFloat("moveBlend", moveBlend);
            aniWalkSpeed = 1.5f;
        }
        // With an unknown move name the blend is untouched, and the last aniWalkSpeed, possibly
        // from battleChange or murabitoChange, is applied.
        animator.speed = aniWalkSpeed;
        currentStateHash = moveState;
        setTime(moveTime);
    }

    void rightMawaru() {
        setTime(0.1f);
        currentStateHash = rightWState;
    }

    void leftMawaru() {
        setTime(0.1f);
        currentStateHash = leftWState;
    }

    public override void aniAttack(int animationBangou, float animTime) {
        // Ignores both arguments and the request queue: the attack plays on layer 1 at once, and
        // time and currentAnim stay as they were.
        this.animator.CrossFade("attack", 0.1f, 1, 0f);
    }

    public override void aniDamage() {
        iChara.iSoundSourceManager.playOneShotSound(GetComponent<soundInfo>().getSoundInfo("damage"));
        currentStateHash = damageState;
        setTime(1);
    }

    public override void aniKaihi(float muki) {
        //0.75f(右)  0.25f(左) 0.5(後ろ)
        this.animator.SetFloat("kaihiBlend", muki);
        currentStateHash = kaihiState;
        setTime(0.5f);
    }

    public override void aniFukitobasi() {
        currentStateHash = fukitobasiState;
        setTime(2.7f);
    }

    public override void aniDeath() {
        currentStateHash = deathState;
        // Holds 20 s, far longer than the other states, before kihon can return.
        setTime(20);
    }

    public override void aniDance() {
        currentStateHash = danceState;
        // Reached through IModelManager.danceAnim; kihon returns after 10 s unless another request
        // comes first.
        setTime(10);
    }

    void aniKizetu() {
        currentStateHash = furafuraState;
        setTime(5);
    }

    void battleChange() {

        this.runBlend = runAnim;
        // Switches the runBlend float to runAnim and the stored speed to battleWalkSpeed;
        // murabitoChange below does the same with walkAnim and muraWalkSpeed.
        animator.SetFloat("runBlend", this.runBlend);
        this.aniWalkSpeed = battleWalkSpeed;
    }

    void murabitoChange() {

        this.runBlend = walkAnim;
        animator.SetFloat("runBlend", this.runBlend);
        this.aniWalkSpeed = muraWalkSpeed;
    }

    public override void playAnimation(string animationName) {
        if (animationName == "run") {
            // run maps to a 10 s move hold and kihon to an immediate return to idle; any other
            // name is ignored.
            this.aniMove("run", 10);
        } else if (animationName == "kihon") {
            this.setTime(0);
        }
    }
}
