/*
 * Provides the reactions actionDamage runs when a hit leaves the character alive. damageExeBase2
 * adds a timed stiffness: _damageExe sets time to damageTime, starts playing and stops the
 * character's actions. While playing, Update applies knockback each frame; when time reaches zero
 * it unlocks actions and calls damageEnd for the subclass's cleanup. Subclasses add invincibility,
 * speed stops, animation freezes, effects or HP bar updates, reset attack and jump, and set the
 * enemy AI action to "damage". damageExe2 only shows the HP bar.
 */
using UnityEngine;

/// <summary>
/// ダメージ基底クラス
/// </summary>
public class damageExeBase : MonoBehaviour
{
    public IChara iChara;
    public IActionDamage iActionDamage;
    public virtual void _damageExe(IChara chara, bullet bullet) { }
    protected virtual void Start(){ }
}

//------------------------------------------------------
// ダメージ基底継承２(ダメージ継続型)
//------------------------------------------------------
public class damageExeBase2 : damageExeBase
{
    /// <summary>
    /// Length in seconds of the stiffness each hit starts.
    /// </summary>
    public float damageTime;
    public float time;
    public bool playing=false;
    public IDamageSorikaeri iDamageSorikaeri;
    //-------------------------------------
    // ダメージ終了時の継承処理
    //-------------------------------------
    public virtual void damageEnd() { }
    /// <summary>
    /// A new hit restarts the timer at the full damageTime rather than adding to what is left.
    /// </summary>
    public override void _damageExe(IChara chara, bullet bullet)
    {
        time = damageTime;
        playing = true;
        // The character stiffens (its actions stop) until Update releases it at the end.
        iChara.iActionManager.actionManager.damageStop();
    }
    public void Update()
    {
        if (playing)
        {
            if (iDamageSorikaeri)
            {
                iDamageSorikaeri.updateSorikaeru();
            }
            // The clamp makes time land exactly on 0, which the equality test below relies on;
            // e.g. damageTime 0.5 ends after about 30 frames at 60 fps.
            time = Mathf.Clamp(time - Time.deltaTime, 0, 999);
            if (time == 0)
            {
                playing = false;
                // Releases the lock so actions can run again before the subclass cleanup.
                iChara.iActionManager.setRock(false);
                damageEnd();
            }
        }
    }
}
/// <summary>
/// プレイヤー,ザコAI
/// </summary>
public class damageExe : damageExeBase2
{
    public muteki muteki;
    public ICharaControl iCharaControl;
    public charaBase chara;
    public IModelManager iModelManager;
    public weaponManager weaponManager;
    public enemyAiBase enemyAi;

    public override void damageEnd()
    {
        chara.setDamageFlg(false);
    }
    /// <summary>
    /// The parameter iChara hides the field, so iChara in this method is the character that was
    /// hit.
    /// </summary>
    public override void _damageExe(IChara iChara, bullet bullet)
    {
        // The base runs first so the timer and the action stop are in place before the rest.
        base._damageExe(iChara, bullet);
        this.muteki.setMutekiTime();
        if (iCharaControl)
        {
            iCharaControl.setSpeed(0);
        }
        iChara.setDamageFlg(true);
        // The current model's animator must carry a mesen, whose time is stopped.
        iModelManager.getCurrentModel().GetComponent<animatorBase>().animator.GetComponent<mesen>().stopTime();
        // Knockback uses the IDamageSorikaeri on this object, while Update uses the
        // iDamageSorikaeri field.
        base.GetComponent<IDamageSorikaeri>().play(bullet);
        IActionAttack iActionAttack = iChara.iActionManager.getIActionAttack();
        // The attack action is reset without a null check, so the character must have one.
        iActionAttack.actionAttack.ini();
        IActionJump iActionJump = iChara.iActionManager.getIActionJump();
        if (iActionJump)
        {
            iActionJump.actionJump.ini();
        }
        enemyAi.action = "damage";
    }

}
public class damageExe2 : damageExeBase
{
    public muteki muteki;
    public barManager barManager;
    public override void _damageExe(IChara chara, bullet bullet)
    {
        // Shows the HP bar with current and maximum HP; no stiffness or invincibility is started.
        IStatus status = chara.GetComponent<IChara>().iStatus.GetComponent<IStatus>();
        this.barManager.visible(status.getHp(), status.getHpMax());
    }
}
/// <summary>
/// エネミー２
/// </summary>
public class damageExe3 : damageExeBase2
{
    public muteki muteki;
    public ICharaControl iCharaControl;
    public charaBase chara;
    public IModelManager iModelManager;
    public enemyAiBase enemyAi;

    public override void damageEnd()
    {
        // Runs after Update's unlock; it turns input back on and clears the damage flag.
        iChara.iInputManager.setStopFlg(false);
        chara.setDamageFlg(false);
    }
    public override void _damageExe(IChara chara, bullet bullet)
    {
        base._damageExe(chara, bullet);
        iModelManager.damageEffectPlay();
        this.muteki.setMutekiTime();
        if (iCharaControl)
        {
            iCharaControl.setSpeed(0);
        }
        time = damageTime;
        playing = true;
        chara.setDamageFlg(true);
        base.GetComponent<IDamageSorikaeri>().play(bullet);
        IActionAttack iActionAttack = iChara.iActionManager.getIActionAttack();
        if (iActionAttack)
        {
            iActionAttack.actionAttack.ini();
        }
        IActionJump iActionJump = iChara.iActionManager.getIActionJump();
        if (iActionJump)
        {
            // The jump is reset through its wrapper's ini rather than actionJump.ini as in
            // damageExe.
            iActionJump.ini();
        }
        enemyAi.action = "damage";
    }

}
/// <summary>
/// プレイヤー
/// </summary>
public class damageExePlayer : damageExeBase2
{
    public hpMenuManager hpMenuManager;
    public IModelManager iModelManager;
    public fadeInOut2 damagePlane;
    public muteki muteki;
    soundInfo soundInfo;
    IStatus iStatus;
    IActionAttack iactionAttack;
    void Start()
    {
        base.Start();
    }

    public override void _damageExe(IChara iChara, bullet bullet)
    {
        base._damageExe(iChara, bullet);
        // 音
        this.soundInfo = iModelManager.getCurrentModel().GetComponent<soundInfo>();
        iChara.iSoundSourceManager.playOneShotSound(this.soundInfo.getSoundInfo("damage"));

        // アルファ
        iModelManager.exeAlpha(0.2f, damageTime);

        // ゲーム上部バー
        iStatus = iChara.GetComponent<IChara>().iStatus.GetComponent<IStatus>();
        // The bar is updated with HP already lowered by actionDamage.
        this.hpMenuManager.barUpdate(iStatus.getHp(), iStatus.getHpMax());

        // ダメージシルエット
        damagePlane.playFadeOut();

        this.muteki.setMutekiTime();
        // アクション攻撃を抜ける
        iactionAttack = iChara.iActionManager.getIActionAttack();
        if (iactionAttack)
        {
            iactionAttack.actionAttack.ini();
        }
        // Knockback runs only when the field is set.
        if (iDamageSorikaeri)
        {
            iDamageSorikaeri.play(bullet);
        }
    }
    public override void damageEnd()
    {
        // Clears the damage flag; the action lock was also released in Update just before.
        iChara.setDamageFlg(false);
        iChara.iActionManager.setRock(false);

    }
}

/// <summary>
/// エネミー
/// </summary>
public class damageExeZako : damageExeBase2
{
    public IModelManager iModelManager;
    IAiChara iAiChara;
    IActionAttack iActionAttack;
    IActionJump iActionJump;
    protected override void Start()
    {
        base.Start();
    }
    /// <summary>
    /// 個別処理
    /// </summary>
    public override void damageEnd()
    {
        iChara.iInputManager.setStopFlg(false);
        iChara.charaBase.setDamageFlg(false);
        // Assumes the character is an IAiChara; its AI goes back to the move type once stiffness
        // ends.
        iAiChara = iChara as IAiChara;
        iAiChara.IAi.setAiType(aiType.aiMove);
    }
    /// <summary>
    /// ダメージの着弾時に実行させる処理
    /// </summary>
    public override void _damageExe(IChara chara, bullet bullet)
    {
        // 基底クラスを呼び出す。
        base._damageExe(chara, bullet);

        // ダメージを受けた際のエフェクトを発生させる処理
        iChara.iModelManager.damageEffectPlay();
        // 無敵処理
        iChara.GetComponent<muteki>().setMutekiTime();
        if (iChara.iCharaControl)
        {
            // Speed is reset with iniSpeed instead of being set to 0.
            iChara.iCharaControl.iniSpeed();
        }
        // ダメージ時間
        time = damageTime;
        playing = true;
        // ダメージフラグON
        chara.setDamageFlg(true);
        // ダメージを受けた際に、体を押し戻す処理
        base.GetComponent<IDamageSorikaeri>().play(bullet);
        // アクションのイニシャルを行う
        iActionAttack = iChara.iActionManager.getIActionAttack();
        if (iActionAttack)
        {
            iActionAttack.ini();
        }
        iActionJump = iChara.iActionManager.getIActionJump();
        if (iActionJump)
        {
            iActionJump.ini();
        }
        // アニメーションの時止めを行う(ダメージを受けた際に、アニメーションを一旦止める為)
        iModelManager.getCurrentModel().GetComponent<animatorBase>().animator.GetComponent<mesen>().stopTime();
        // ステートを切り替える処理を行う
        iAiChara = iChara as IAiChara;
        // The AI action is set only when the character is an IAiChara.
        if (iAiChara)
        {
            iAiChara.IAi.enemyAiBase.action = "damage";
        }
    }
}
