/*
 * Turns one-shot requests into Animator changes. Each ani or jump method stores a state hash in
 * currentStateHash and a hold time through setTime. Every frame, Update clears its Bool
 * parameters, counts time down by deltaTime, starts the requested animation and sets
 * currentStateHash back to kihonState so the request fires once. currentAnim records what was last
 * started and keeps turns and jump-down from restarting. With nothing pending and the hold run
 * out, the character returns to kihon with its sound; move requests also feed a smoothed
 * character-local direction into moveBlendX and moveBlendY.
 */
using UnityEngine;
using UnityEngine.Animations;

public class animatorPlayer_moveBlend : animatorBase
{
    /// <summary>
    /// Pushes kihonAnim into the kihonBlend parameter as soon as the component is enabled, so the
    /// idle blend is set before Update has run.
    /// </summary>
    void OnEnable()
    {
        kihonBlend = kihonAnim;
        animator.SetFloat("kihonBlend",kihonBlend);
    }
    // Start is called before the first frame update
    public override void Start()
    {
        // These hashes are only compared with currentStateHash, never with the Animator's live
        // state, so they serve as distinct request keys. Start must run before the first Update:
        // until then every key and currentStateHash are 0, so they would all match jumpUpState.
        base.Start();
        kihonState = Animator.StringToHash("Base Layer.kihon");
        damageState = Animator.StringToHash("Base Layer.damage1_002");
        rightWState = Animator.StringToHash("Base Layer.rightWalk");
        leftWState = Animator.StringToHash("Base Layer.leftWalk");
        attackState = Animator.StringToHash("Base Layer.attack");
        fukitobasiState = Animator.StringToHash("Base Layer.fukitobasi");
        moveState = Animator.StringToHash("Base Layer.move");
        deathState = Animator.StringToHash("Base Layer.death");
        furafuraState = Animator.StringToHash("Base Layer.furafura");
        kaihiState = Animator.StringToHash("Base Layer.kaihi");
        backStepState= Animator.StringToHash("Base Layer.backStep");
        guardState = Animator.StringToHash("Base Layer.guard");
        guardImpactState = Animator.StringToHash("Base Layer.guardImpact");

        jumpUpState = Animator.StringToHash("Base Layer.jumpUp");
        jumpDownState = Animator.StringToHash("Base Layer.jumpDown");
        jumpEndState = Animator.StringToHash("Base Layer.jumpEnd");

        danceState = Animator.StringToHash("Base Layer.dance");
        // aniMove uses a local of the same name, so only battleChange and murabitoChange change
        // this field after Start.
        runBlend = walkAnim;
        kihonBlend = kihonAnim;
    }
    public int attackSuu;
    private AnimatorStateInfo stateInfo;
    private int damageState;
    private int attackState;
    private int fukitobasiState;
    private int kaihiState;
    private int backStepState;
    private int guardState;
    private int guardImpactState;
    private int rightWState;
    private int leftWState;
    private int moveState;
    private int deathState;
    private int danceState;
    private int furafuraState;
    private int kihonState;
    private int kihonBlend;
    private int jumpUpState;
    private int jumpDownState;
    private int jumpEndState;
    /// <summary>
    /// Holds a request until Update acts on it; a value of kihonState means nothing is pending.
    /// </summary>
    private int currentStateHash;
    /// <summary>
    /// Name of the last animation Update started, which can differ from the Animator state name
    /// (rightMawaru for the rightTurn state); the idle fallback runs only while it is not kihon.
    /// </summary>
    public string currentAnim;
    public int kihonAnim;
    public float runAnim;
    float runBlend;
    private float attackBlend;
    private int attackBangou;
    /// <summary>
    /// Smoothed character-local move direction, x sideways and y forward, kept between calls so
    /// each move request eases toward the new target.
    /// </summary>
    public Vector2 moveBlend;
    public float kaihiTime = 0.5f;
    void Update()
    {
        stateInfo = animator.GetCurrentAnimatorStateInfo(0);
        // Must run before the branches below, since the Bools they set true are only cleared here,
        // on the following frame.
        syokika();

        // Counts the hold down; with a 1/60 s frame a 1 s hold becomes about 0.983.
        setTime(time - Time.deltaTime);

        // The three jump checks are separate ifs. Once jumpUp is handled, currentStateHash is
        // kihonState, so later checks find nothing this frame except the idle test, which the 5 s
        // hold keeps off.
        if (currentStateHash == jumpUpState) {
            animator.CrossFade("jumpUp",0.1f,0,0f);
            currentAnim = "jumpUp";
            currentStateHash = kihonState;
        }

        if (currentStateHash == jumpDownState) {
            // If jump-down is already the current animation, the rest of the frame is skipped and
            // currentStateHash stays at jumpDownState. Every later frame returns here too until
            // another method replaces the request, and the idle fallback cannot run meanwhile.
            if(currentAnim == "jumpDown"){
                return;
                }
            animator.CrossFade("jumpDown",0.1f,0,0f);
            currentAnim = "jumpDown";
            currentStateHash = kihonState;
        }

        if (currentStateHash == jumpEndState) {
            animator.CrossFade("jumpEnd",0.1f,0,0f);
            currentAnim = "jumpEnd";
            currentStateHash = kihonState;
        }

        else if (currentStateHash == guardState) {
            animator.CrossFade("guard", 0.1f, 0, 0f);
            currentAnim = "guard";
            currentStateHash = kihonState;
        }

        else if (currentStateHash == guardImpactState) {
            animator.CrossFade("guardImpact", 0.1f, 0, 0f);
            currentAnim = "guardImpact";
            currentStateHash = kihonState;
        }

        else if (currentStateHash == moveState) {
            stateInfo = animator.GetCurrentAnimatorStateInfo(0);

            // While a transition into run is already under way nothing is restarted; a new
            // CrossFade starts only when run is neither current nor next.
            if (!stateInfo.IsName("run") && animator.GetNextAnimatorStateInfo(0).IsName("run")) {
            }
            else if(!stateInfo.IsName("run")){
                animator.CrossFade("run", 0.1f, 0, 0f);
            }

            Vector3 charaDirection = iChara.iCharaControl.GetComponent<objDirection>().charaDirection;

            Vector3 direction = iChara.iCharaControl.GetComponent<objDirection>().moveDirection;
            // Rotates the world move direction by the negative of the character's yaw to make it
            // character-local. With yaw 90 and world direction (0,0,1) the result is (-1,0,0), so
            // the target blend is (-1,0).
            Vector3 moveDir = Quaternion.AngleAxis(-charaDirection.y, Vector3.up) * direction;

            Vector2 moveBlend2Last = new Vector2(moveDir.x, moveDir.z);
            // Moves 30% of the way to the target per step: from (0,0) toward (-1,0) x becomes
            // -0.3, then -0.51. Because currentStateHash is reset below, this runs only on the
            // frame after each aniMove call.
            moveBlend = Vector2.Lerp(moveBlend, moveBlend2Last, 0.3f);
            animator.SetFloat("moveBlendX", moveBlend.x);
            animator.SetFloat("moveBlendY", moveBlend.y);
            currentAnim = "move";
            currentStateHash = kihonState;
        }

        else if(currentStateHash == rightWState) {
            // Starts the turn only if it is not already the current animation, so repeated
            // requests do not restart it.
            if(currentAnim != "rightMawaru") {
                animator.CrossFade("rightTurn",0.1f,0,0f);
                currentAnim = "rightMawaru";
            }
            currentStateHash = kihonState;
        }
        else if(currentStateHash == leftWState) {
            if(currentAnim != "leftMawaru") {
                animator.CrossFade("leftTurn",0.1f,0,0f);
                currentAnim = "leftMawaru";
            }
            currentStateHash = kihonState;
        }
        else if (currentStateHash == attackState){
            animator.CrossFade("attack",0.1f,0,0f);
            currentAnim = "attack";
            currentStateHash = kihonState;
        }
        else if (currentStateHash == kaihiState) {
            animator.CrossFade("kaihi",0.1f,0,0f);
            currentAnim = "kaihi";
            currentStateHash = kihonState;
        }
        else if (currentStateHash == backStepState) {
            animator.CrossFade("backStep",0.1f,0,0f);
            currentAnim = "backStep";
            currentStateHash = kihonState;
        }
        else if (currentStateHash == danceState) {
            animator.CrossFade("dance",0.1f,0,0f);
            currentAnim = "dance";
            currentStateHash = kihonState;
        }
        else if (currentStateHash == furafuraState) {
            animator.CrossFade("furafura",0.1f,0,0f);
            currentAnim = "furafura";
            currentStateHash = kihonState;
        }
        else if (currentStateHash == deathState) {
            animator.CrossFade("death",0.1f,0,0f);
            currentAnim = "death";
            currentStateHash = kihonState;
        }
        else if (currentStateHash == damageState) {
            animator.CrossFade("damage",0.1f,0,0f);
            currentAnim = "damage";
            currentStateHash = kihonState;
        }       
        else if (currentStateHash == fukitobasiState) {
            // Relies on the Animator controller's own transition on the fukitobasi Bool, which
            // stays true for this frame only.
            animator.SetBool("fukitobasi",true);
            currentAnim = "fukitobasi";
            currentStateHash = kihonState;
        }
        else if (currentAnim != "kihon" && time <= 0) {
            currentAnim = "kihon";
            animator.SetFloat("kihonBlend", kihonBlend);
            animator.SetBool("kihon", true);
            animator.speed = 1f;
            iChara.iSoundSourceManager.playSound("kihon",GetComponent<soundInfo>());
        }
    }

    /// <summary>
    /// Resets the Bool parameters and reloads kihonBlend from kihonAnim every frame, so inspector
    /// changes to kihonAnim reach the Animator the next time the idle fallback runs.
    /// </summary>
    void syokika()
    {
        kihonBlend = kihonAnim;
        animator.SetBool("attack1",false);
        animator.SetBool("attack2",false);
        animator.SetBool("damage", false);
        animator.SetBool("furafura", false);
        animator.SetBool("death", false);
        animator.SetBool("fukitobasi", false);
        animator.SetBool("kaihi", false);
        animator.SetBool("kihon", false);
        animator.SetBool("jumpUp",false);
        animator.SetBool("jumpDown",false);
        animator.SetBool("jumpEnd", false);
        animator.SetBool("guard", false);
        animator.SetBool("guardImpact", false);
        animator.SetBool("move", false);
        animator.SetBool("rightMawaru", false);
        animator.SetBool("leftMawaru",false);
        animator.SetBool("backStep", false);
    }

    /// <summary>
    /// Jump up and jump down hold off the idle fallback for 5 s, and jumpEnd for 1 s.
    /// </summary>
    public override void jumpUp() {
        currentStateHash = jumpUpState;
        setTime(5f);
    }
    public override void jumpDown() {
        currentStateHash = jumpDownState;
        setTime(5f);
    }
    public override void jumpEnd() {
        currentStateHash = jumpEndState;
        setTime(1f);
    }

    /// <summary>
    /// The 0.1 s hold lets the idle fallback take over about 0.1 s after the guard starts, unless
    /// guard is requested again.
    /// </summary>
    void aniguard() {
        setTime(0.1f);
        currentStateHash = guardState;
    }
    void aniguardImpact() {
        setTime(0.3f);
        currentStateHash = guardImpactState;
    }

    /// <summary>
    /// Plays the sound for any move name, then sets the moveBlend value and speed for walk, run,
    /// dash and attackDash. Any other name keeps the previous moveBlend and aniWalkSpeed.
    /// </summary>
    public override void aniMove(string move,float moveTime) {
        iChara.iSoundSourceManager.playSound(move,GetComponent<soundInfo>());
        float runBlend;

        if (move == "walk") {
            runBlend = walkAnim;
            animator.SetFloat("moveBlend",runBlend);
            aniWalkSpeed = 1;
        }

        else if(move == "run") {
            runBlend = runAnim;
            animator.SetFloat("moveBlend",runBlend);
            aniWalkSpeed = 1;
        }

        else if (move == "dash") {
            runBlend = dashAnim;
            animator.SetFloat("moveBlend",runBlend);
            aniWalkSpeed = 1;
        }
        else if (move == "attackDash") {
            runBlend = attackDashAnim;
            animator.SetFloat("moveBlend",runBlend);
            aniWalkSpeed = 1.5f;
        }
        // The speed stays until the idle fallback, an attack, a dodge or another move sets it
        // again.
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
    /// <summary>
    /// Sets speed back to 1, selects the attack clip through attackBlend1 and crossfades attack on
    /// layer 1 at once. Update then also crossfades attack on layer 0 on the next frame.
    /// </summary>
    public override void aniAttack(int animationBangou,float animTime) {
        animator.speed = aniWalkSpeed = 1;
        currentStateHash = attackState;
        animator.SetFloat("attackBlend1",animationBangou);
        animator.CrossFade("attack",0.1f,1,0f);
        setTime(animTime);
    }
    public override void aniDamage() {
        iChara.iSoundSourceManager.playOneShotSound(GetComponent<soundInfo>().getSoundInfo("damage"));
        currentStateHash = damageState;
        setTime(1f);
    }
    /// <summary>
    /// muki sets the dodge direction through kaihiBlend; the Animator plays at 3x until the idle
    /// fallback resets it after kaihiTime.
    /// </summary>
    public override void aniKaihi(float muki) {
        animator.SetFloat("kaihiBlend", muki);
        currentStateHash = kaihiState;
        setTime(kaihiTime);
        animator.speed = 3f;
    }
    public override void aniFukitobasi() {
        currentStateHash = fukitobasiState;
        setTime(2.7f);
    }
    public override void aniDeath() {
        currentStateHash = deathState;
        setTime(20f);
    }
    public override void aniDance() {
        currentStateHash = danceState;
        setTime(10f);
    }
    void aniKizetu() {
        currentStateHash = furafuraState;
        setTime(5f);
    }

    /// <summary>
    /// Switches the runBlend parameter, which aniMove does not write. The chosen aniWalkSpeed lasts
    /// only until aniMove is called with a known move name, which overwrites it.
    /// </summary>
    void battleChange() {
        runBlend = runAnim;
        animator.SetFloat("runBlend", runBlend);
        aniWalkSpeed = battleWalkSpeed;
    }
    void murabitoChange() {
        runBlend = walkAnim;
        animator.SetFloat("runBlend", runBlend);
        aniWalkSpeed = muraWalkSpeed;
    }

    public float battleWalkSpeed = 1;
    public float muraWalkSpeed = 1;

    public float dashAnim = 5;
    public float attackDashAnim = 7;
    public float walkAnim = 6;

    public float ranzoku1Anim_1 = 1;
    public float ranzoku1Anim_2 = 1;

    float aniWalkSpeed = 1;

    /// <summary>
    /// run starts a 10 s run, and kihon zeroes the hold so the idle fallback can run on the next
    /// frame if no request is pending. Other names do nothing.
    /// </summary>
    public override void playAnimation(string animationName) {
        if(animationName == "run") {
            aniMove("run", 10);
        }
        else if (animationName == "kihon") {
            setTime(0);
        }
    }
}
