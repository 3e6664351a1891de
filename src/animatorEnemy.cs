/*
 * Drives an enemy's Animator through one-frame bool parameters: request methods such as aniMove,
 * aniAttack or aniDamage store a state hash in currentStateHash, set a hold time and sometimes
 * play a sound, and Update later turns that request into a bool. Update runs only while playing is
 * true; each frame it clears every bool, counts time down and, only when no transition is pending
 * on layer 0, consumes the pending request. When nothing is pending and the hold time has run out,
 * it switches to kihon once and plays its sound.
 */
using UnityEngine;

public class animatorEnemy : animatorBase {
    /// <summary>
    /// Gate for Update; it stays false until setPlaying(true), so requests made earlier wait in
    /// currentStateHash.
    /// </summary>
    public bool playing = false;

    int damageState;
    int attackState1;
    int attackState2;
    int fukitobasiState;
    int kaihiState;
    int guardState;
    int guardImpactState;
    int rightWState;
    int leftWState;
    int moveState;
    int deathState;
    int kihonState;
    int jumpUpState;
    int jumpDownState;
    int jumpEndState;

    /// <summary>
    /// Pending request, where 0 means none; it holds one of the hashes from Start, and a later
    /// request in the same frame overwrites an earlier one.
    /// </summary>
    int currentStateHash;
    /// <summary>
    /// Applied to animator.speed only by aniMove and aniAttack; damage, kaihi, death and the kihon
    /// return leave animator.speed as it was.
    /// </summary>
    float aniWalkSpeed = 1;

    /// <summary>
    /// Serialized so the last state name sent shows in the inspector; the currentAnim property
    /// below reads and writes it.
    /// </summary>
    [SerializeField] private string CurrentAnim;

    public float battleWalkSpeed = 1;
    public float muraWalkSpeed = 1;

    /// <summary>
    /// dashAnim, attackDashAnim, walkAnim and runAnim are written to the moveBlend float by aniMove
    /// according to the move name; kihonAnim goes to kihonBlend on each return to kihon.
    /// </summary>
    public float dashAnim = 5;
    public float attackDashAnim = 7;
    public float walkAnim = 6;
    public float runAnim = 0;
    public float rightKaihi = 0;
    public float leftKaihi = 0;
    public float backKaihi = 0;
    public float kihonAnim = 0;
    AnimatorStateInfo nextState;
    public string currentAnim {
        set { this.CurrentAnim = value; }
        get { return this.CurrentAnim; }
    }


    // Use this for initialization
    public override void Start() {
        base.Start();

        //アニメーションのステート番号を確保しておく

        this.kihonState = Animator.StringToHash("Base Layer.kihon");

        // These hashes act as request tokens compared with currentStateHash, and moveState is also
        // compared with the next state's fullPathHash. Until Start runs they are all 0, so a
        // request made earlier stores 0 and counts as none.
        this.damageState = Animator.StringToHash("Base Layer.damage");
        this.rightWState = Animator.StringToHash("Base Layer.rightWalk");
        this.leftWState = Animator.StringToHash("Base Layer.leftWalk");
        this.attackState1 = Animator.StringToHash("Base Layer.attack1");
        this.attackState2 = Animator.StringToHash("Base Layer.attack2");
        this.fukitobasiState = Animator.StringToHash("Base Layer.fukitobasi");
        this.moveState = Animator.StringToHash("Base Layer.move");
        this.deathState = Animator.StringToHash("Base Layer.death");
        this.kaihiState = Animator.StringToHash("Base Layer.kaihi");
        this.guardState = Animator.StringToHash("Base Layer.guard");
        this.guardImpactState = Animator.StringToHash("Base Layer.guardImpact");
        this.jumpUpState = Animator.StringToHash("Base Layer.jumpUp");
        this.jumpDownState = Animator.StringToHash("Base Layer.jumpDown");
        this.jumpEndState = Animator.StringToHash("Base Layer.jumpEnd");
    }

    // AnimationのsetTimeで指定した時間を秒単位で消化する
    // "kihon"以外のアニメーションが動いている場合は"kihon"の動画が流れないというようにしている
    void Update() {
        if (!playing) {
            return;
        }
        // A fullPathHash of 0 means no transition is pending on layer 0, which is the only time a
        // request is consumed below.
        this.nextState = animator.GetNextAnimatorStateInfo(0);
        // Clears every bool each frame, so any bool set below is true for one Update only and
        // behaves like a trigger.
        syokika();
        // Example: with time 0.3 and a 0.02 s frame it drops to 0.28; it never goes below 0, and a
        // value over 999 is cut to 999 on the next frame.
        setTime(Mathf.Clamp(time - Time.deltaTime, 0, 999));
        if (nextState.fullPathHash == 0) {
            // The jumpUp and jumpDown checks are separate ifs; after one fires currentStateHash is
            // 0, so the chain below matches nothing, and with time still near 5 the kihon branch
            // is skipped too.
            if (currentStateHash == jumpUpState) {
                this.animator.SetBool("jumpUp", true);
                currentAnim = "jumpUp";
                currentStateHash = 0;
            }
            if (currentStateHash == jumpDownState) {
                this.animator.SetBool("jumpDown", true);
                currentAnim = "jumpDown";
                currentStateHash = 0;
            }
            if (currentStateHash == jumpEndState) {
                this.animator.SetBool("jumpEnd", true);
                currentAnim = "jumpEnd";
                currentStateHash = 0;
            }
            else if (currentStateHash == guardState) {
                this.animator.SetBool("guard", true);
                currentAnim = "guard";
                currentStateHash = 0;
            }
            else if (currentStateHash == guardImpactState) {
                this.animator.SetBool("guardImpact", true);
                currentAnim = "guardImpact";
                currentStateHash = 0;
            }
            else if (currentStateHash == moveState) {
                if (nextState.fullPathHash != moveState) {
                    this.animator.SetBool("move", true);
                    currentAnim = "move";
                }
                currentStateHash = 0;
            }
            else if (currentStateHash == rightWState) {
                // A repeated turn request does not resend the bool while currentAnim already names
                // this turn.
                if (currentAnim != "rightMawaru") {
                    this.animator.SetBool("rightMawaru", true);
                    currentAnim = "rightMawaru";
                }
                currentStateHash = 0;
            }
            else if (currentStateHash == leftWState) {
                if (currentAnim != "leftMawaru") {
                    this.animator.SetBool("leftMawaru", true);
                    currentAnim = "leftMawaru";
                }
                currentStateHash = 0;
            }
            else if (currentStateHash == attackState1) {
                this.animator.SetBool("attack1", true);
                currentAnim = "attack1";
                currentStateHash = 0;
            }
            else if (currentStateHash == attackState2) {
                this.animator.SetBool("attack2", true);
                this.currentAnim = "attack2";
                currentStateHash = 0;
            }
            else if (currentStateHash == kaihiState) {
                this.animator.SetBool("kaihi", true);
                this.currentAnim = "kaihi";
                currentStateHash = 0;
            }
            else if (currentStateHash == deathState) {
                this.animator.SetBool("death", true);
                this.currentAnim = "death";
                currentStateHash = 0;
            }
            else if (currentStateHash == damageState) {
                this.animator.SetBool("damage", true);
                this.currentAnim = "damage";
                currentStateHash = 0;
            }
            else if (currentStateHash == fukitobasiState) {
                this.animator.SetBool("fukitobasi", true);
                this.currentAnim = "fukitobasi";
                currentStateHash = 0;
            }
            else if (currentAnim != "kihon" && time <= 0) {
                this.currentAnim = "kihon";
                animator.SetFloat("kihonBlend", kihonAnim);
                this.animator.SetBool("kihon", true);
                iChara.iSoundSourceManager.playSound("kihon", GetComponent<soundInfo>());
            }

        }
    }

    void syokika()
    {
        this.animator.SetBool("attack1", false);
        this.animator.SetBool("attack2", false);
        this.animator.SetBool("damage", false);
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
        setTime(5);
    }

    public override void jumpDown() {

        currentStateHash = jumpDownState;
        setTime(5);
    }

    public override void jumpEnd() {

        currentStateHash = jumpEndState;
        setTime(0.3f);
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
    /// Ends the current hold, so the next Update returns to kihon with its sound.
    /// </summary>
    public override void aniKihon() {
        // Only zeroes the timer; a request already stored in currentStateHash is still consumed
        // first on the next Update.
        setTime(0);
    }

    public override void aniMove(string move, float moveTime) {
        // The move name doubles as the sound key, so a sound is requested for any name, even one
        // matching no branch below.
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
            // dash is the only move that takes battleWalkSpeed; attackDash is fixed at 1.5, and
            // walk and run at 1.
            aniWalkSpeed = battleWalkSpeed;
        }
        else if (move == "attackDash") {
            moveBlend = attackDashAnim;
            this.animator.SetFloat("moveBlend", moveBlend);
            aniWalkSpeed = 1.5f;
        }
        // With an unknown move name, moveBlend and aniWalkSpeed stay unchanged, so the previous
        // speed is reapplied.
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
        iChara.iSoundSourceManager.playOneShotSound(GetComponent<soundInfo>().getSoundInfo("attack"));
        // Resets both the stored and the live speed to 1, so a dash speed does not carry into the
        // attack.
        animator.speed = aniWalkSpeed = 1;
        currentStateHash = attackState1;
        // animationBangou selects the blend inside attack1 through the attackBlend1 float; every
        // attack request here goes to attack1.
        this.animator.SetFloat("attackBlend1", animationBangou);
        setTime(animTime);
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
        setTime(0.4f);
    }

    public override void aniDeath() {
        iChara.iSoundSourceManager.playOneShotSound(GetComponent<soundInfo>().getSoundInfo("damage"));
        currentStateHash = deathState;
        setTime(5);
    }

    public void setPlaying(bool onOff) {
        // Turning this off freezes the countdown and request handling; the Animator keeps whatever
        // parameters were last set.
        this.playing = onOff;
    }
}
