/*
 * Base for the per-model animation controllers: it declares empty virtual hooks that subclasses
 * override, caches the Animator in Awake, and holds the shared countdown time that subclasses
 * decrement in their Update.
 */
using UnityEngine;



public class animatorBase : MonoBehaviour {
    public Animator animator;
    /// <summary>
    /// Seconds left before the subclasses return to kihon; they set and decrement it through
    /// setTime.
    /// </summary>
    public float time;
    public IChara iChara;
    // 時間帯ではなく体が動いている時間を設定する
    public virtual void aniAttack(int animeBangou, float aniTime) {
    }

    public virtual void aniReload() {
    }

    public virtual void aniKihon() {
    }

    public virtual void aniMove(string move, float movetime) {
    }

    public virtual void aniMove(string move, float v, float h, float movetime) {
    }

    public virtual void aniKaihi(float muki) {
    }

    public virtual void backStep() {
    }

    public virtual void aniFukitobasi() {
    }

    public virtual void jump() {
    }

    public virtual void jumpEnd() {
    }

    public virtual void jumpUp() {
    }

    public virtual void jumpDown() {
    }

    public virtual void aniDamage() {
    }

    public virtual void aniDeath() {
    }

    public virtual void aniDance() {
    }

    public virtual void playAnimation(string animationName) {
    }

    void Awake() {
        // Only replaces the field when an Animator is on this GameObject, so an Animator assigned
        // in the inspector is kept otherwise.
        if (GetComponent<Animator>()) {
            this.animator = GetComponent<Animator>();
        }
    }

    public virtual void Start() {
        
    }

    //基本は、指定したモーション分の時間をセットするが、指定がない場合は0でよいかと
    //また、時間の単位は、指定しない限りsec（秒）とする

    // 10秒以内の入力を推奨
    public void setTime(float time) {
        // No clamping here: animatorEnemy clamps at its call site, while animatorPlayer lets the
        // value go negative.
        this.time = time;
    }
}
