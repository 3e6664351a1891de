/*
 * Drives a character's Animator from pending requests. Public methods set currentStateHash and a
 * hold time through setTime. Update clears its Bool parameters and counts time down, then acts on
 * the request only while layer 0 has no next state, that is, no transition is running. A request
 * made during a transition waits until it ends; it is then started once and reset to kihonState.
 * When nothing is pending and the hold has run out, kihon1 is crossfaded in with the kihon sound.
 */
using UnityEngine;
using UnityEngine.Animations;


public class animatorPlayer2 : animatorBase
{
    /// <summary>
    /// Sets the idle blend parameter as soon as the component is enabled, before Start or Update.
    /// </summary>
    void OnEnable()
    {
        kihonBlend = kihonAnim;
        animator.SetFloat("kihonBlend",kihonBlend);
    }
    // Start is called before the first frame update
    public override void Start()
    {
        // The hashes are only compared with currentStateHash, so they act as request keys rather
        // than matching the Animator's live state. Until Start runs they are all 0, equal to the
        // initial currentStateHash.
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
    /// A value of kihonState marks that no request is waiting.
    /// </summary>
    private int currentStateHash;
    /// <summary>
    /// Name of the last started animation; the idle branch tests it so it runs only once per return
    /// to kihon.
    /// </summary>
    public string currentAnim;
    public int kihonAnim;
    public float runAnim;
    float runBlend;
    private float attackBlend;
    private int attackBangou;
    public float kaihiTime;
    void Update()
    {
        stateInfo = animator.GetCurrentAnimatorStateInfo(0);
        // nextInfo has nameHash 0 when layer 0 is not transitioning, and that gates all request
        // handling below.
        var nextInfo = animator.GetNextAnimatorStateInfo(0);
        // Bools set true below (kaihi, fukitobasi) are cleared here on the next frame, which makes
        // them one-frame pulses.
        syokika();

        // The countdown keeps running during transitions, so a waiting request still fires first,
        // but part of its hold may already be used up.
        setTime(time - Time.deltaTime);
        
            // Outside this block a request stays pending, and the idle fallback waits as well.
            if (nextInfo.nameHash == 0) {
                // Jump up and jump down are separate ifs ahead of the chain. After either runs,
                // currentStateHash is kihonState, so the chain can reach only the idle test, which
                // the 100 s hold keeps off.
                if(currentStateHash == jumpUpState) {
                    Debug.Log("jumpup");
                    animator.CrossFade("jumpUp",0.1f,0,0f);
                    currentAnim = "jumpUp";
                    currentStateHash = kihonState;
                }

                if(currentStateHash == jumpDownState) {
                    Debug.Log("jumpdown");
                    animator.CrossFade("jumpDown",0.1f,0,0f);
                    currentAnim = "jumpDown";
                    currentStateHash = kihonState;
                }

                if(currentStateHash == jumpEndState) {
                    animator.CrossFade("jumpEnd",0.1f,0,0f);
                    currentAnim = "jumpEnd";
                    currentStateHash = kihonState;
                }

                else if(currentStateHash == guardState) {
                    animator.CrossFade("guard",0.1f,0,0f);
                    currentAnim = "guard";
                    currentStateHash = kihonState;
                }

                else if(currentStateHash == guardImpactState) {
                    animator.CrossFade("guardImpact",0.1f,0,0f);
                    currentAnim = "guardImpact";
                    currentStateHash = kihonState;
                }

                else if(currentStateHash == moveState) {
                    stateInfo = animator.GetCurrentAnimatorStateInfo(0);

                    if(!stateInfo.IsName("run") && animator.GetNextAnimatorStateInfo(0).IsName("run")) {
                    }
                    else if(!stateInfo.IsName("run")) {
                        animator.CrossFade("run",0.02f,0,0f);
                        currentAnim = "move";
                    }

                    // The run state is requested once; how long it lasts depends on the Animator
                    // and on the hold passed to aniMove.
                    currentStateHash = kihonState;
                }

                else if(currentStateHash == rightWState) {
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
                else if(currentStateHash == attackState) {
                    animator.CrossFade("attack",0.1f,0,0f);
                    currentAnim = "attack";
                    currentStateHash = kihonState;
                }
                else if(currentStateHash == kaihiState) {
                    // Relies on the Animator's own transition on the kaihi Bool, while the
                    // direction was already set through kaihiBlend by aniKaihi.
                    animator.SetBool("kaihi",true);
                    currentAnim = "kaihi";
                    currentStateHash = kihonState;
                }
                else if(currentStateHash == backStepState) {
                    animator.CrossFade("backStep",0.1f,0,0f);
                    currentAnim = "backStep";
                    currentStateHash = kihonState;
                }
                else if(currentStateHash == danceState) {
                    animator.CrossFade("dance",0.1f,0,0f);
                    currentAnim = "dance";
                    currentStateHash = kihonState;
                }
                else if(currentStateHash == furafuraState) {
                    animator.CrossFade("furafura",0.1f,0,0f);
                    currentAnim = "furafura";
                    currentStateHash = kihonState;
                }
                else if(currentStateHash == deathState) {
                    animator.CrossFade("death",0.1f,0,0f);
                    currentAnim = "death";
                    currentStateHash = kihonState;
                }
                else if(currentStateHash == damageState) {
                    animator.CrossFade("damage",0.1f,0,0f);
                    currentAnim = "damage";
                    currentStateHash = kihonState;
                }
                else if(currentStateHash == fukitobasiState) {
                    animator.SetBool("fukitobasi",true);
                    currentAnim = "fukitobasi";
                    currentStateHash = kihonState;
                }
                else if(currentAnim != "kihon" && time <= 0) {
                    currentAnim = "kihon";
                    animator.SetFloat("kihonBlend",kihonBlend);
                    animator.CrossFade("kihon1",0.1f,0,0f);
                    animator.speed = 1f;
                    iChara.iSoundSourceManager.playSound("kihon",GetComponent<soundInfo>());
                }
            }
        
    }

    /// <summary>
    /// Resets the Bool parameters and reloads kihonBlend from kihonAnim every frame.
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
    /// The 100 s hold keeps the idle fallback off for the whole jump; a later call, such as jumpEnd
    /// with 1 s, replaces it.
    /// </summary>
    public override void jumpUp() {
        Debug.Log("jumpUpStart");
        currentStateHash = jumpUpState;
        setTime(100f);
    }
    public override void jumpDown() {
        Debug.Log("jumpUpDown");
        currentStateHash = jumpDownState;
        setTime(100f);
    }
    public override void jumpEnd() {
        currentStateHash = jumpEndState;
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

    /// <summary>
    /// Plays the move's sound, then sets moveBlend and aniWalkSpeed for walk, run, dash and
    /// attackDash. Other names keep both as they were, and the local runBlend hides the field.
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
        // This speed stays until the idle fallback sets 1 or another aniMove changes it.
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
    /// Both arguments are ignored: the attack request always holds 10 s and the playback speed is
    /// left as it is.
    /// </summary>
    public override void aniAttack(int animationBangou,float animTime) {
        currentStateHash = attackState;
        setTime(10);
    }
    public override void aniDamage() {
        iChara.iSoundSourceManager.playOneShotSound(GetComponent<soundInfo>().getSoundInfo("damage"));
        currentStateHash = damageState;
        setTime(1f);
    }
    /// <summary>
    /// kaihiBlend takes the direction at once, before Update acts on the request; the hold is a
    /// fixed 0.4 s.
    /// </summary>
    public override void aniKaihi(float muki) {
        animator.SetFloat("kaihiBlend", muki);
        currentStateHash = kaihiState;
        setTime(0.4f);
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
    /// Writes the runBlend parameter, which aniMove does not touch. The chosen speed applies until
    /// aniMove with a known move overwrites aniWalkSpeed.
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
    /// run starts a 10 s run, and kihon drops the hold to zero so the idle fallback can take over
    /// once no transition is running. Other names are ignored.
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
