/*
 * Holds the death actions a character runs once its HP reaches zero, each reached through the base
 * entry point that actionDamage calls. The destroy variant removes one chosen object. The two
 * owner-taking enemy variants mark the character dead, hide its bar and weapon, switch the model
 * off with size and alpha effects, and hand the AI its "death" action. The timed enemy variant
 * also stops input and speed, resets its attack, leaves its spawner's count and, after a countdown
 * in Update, fades and destroys its root. The two player variants lock actions, update the HP bar,
 * freeze the body and start the game-over sequence.
 */
using UnityEngine;

/// <summary>
/// Base death action with two entry points; each subclass overrides only one of them. The damage
/// action calls death(bulletOwner), which runs death() where that is the one overridden.
/// </summary>
public class actionDeath : MonoBehaviour
{
    public IChara iChara;
    public virtual void death(baseObject bulletOwner) { death(); }
    public virtual void death() { }
}
/// <summary>
/// 死亡処理
/// </summary>
public class actionDeath_destory : actionDeath
{
    /// <summary>
    /// The object removed on death; it need not be the object this component sits on.
    /// </summary>
    public GameObject deathObject;
    public override void death()
    {
        Destroy(deathObject);
    }
}
/// <summary>
/// ザコエネミー
/// </summary>
public class actionDeath_enemy : actionDeath
{
    /// <summary>
    /// HPバーと武器を消す
    /// </summary>
    public charaBase chara;
    public barManager barManager;
    public weaponManager weaponManager;
    public IModelManager iModelManager;
    public IMainManager iMainManager;
    public bool deathPlaying;
    public float time;
    public enemyAiBase enemyAi;
    void Start()
    {
    }
    /// <summary>
    /// This class overrides the owner-taking entry point, so death() is never reached here and
    /// bulletOwner is not used.
    /// </summary>
    public override void death(baseObject bulletOwner)
    {
        chara.deathFlg = true;
        if (this.barManager != null)
        {
            this.barManager.invisble();
        }
        if (this.weaponManager)
        {
            this.weaponManager.offWeapon();
        }
        charaOff();

        // Both the size and the alpha destroy effects are started on the model.
        if (iModelManager)
        {
            iModelManager.destorySizePlay();
        }
        if (iModelManager)
        {
            iModelManager.destroyAlphaPlay();
        }
        // The AI is set to its damage type and given the "death" action; what follows is left to
        // the AI.
        enemyAi.currentStateType.setAiType(aiType.aiDamage);
        // This step needs iModelManager and a current model with an animatorBase; a mesen on the
        // animator has its time stopped, freezing the animation.
        if (iModelManager.getCurrentModel().GetComponent<animatorBase>().animator.GetComponent<mesen>())
        {
            iModelManager.getCurrentModel().GetComponent<animatorBase>().animator.GetComponent<mesen>().stopTime();
        }
        enemyAi.action = "death";
    }
    /// <summary>
    /// Only the model is switched off; colliders and nav agent stay as they are.
    /// </summary>
    public void charaOff()
    {
        if (iModelManager)
        {
            iModelManager.charaOff();
        }
    }
}
/// <summary>
/// ザコエネミー
/// </summary>
public class actionDeath_enemy1 : actionDeath
{
    public barManager barManager;
    public weaponManager weaponManager;
    public IModelManager iModelManager;
    /// <summary>
    /// Set by death(); while true, Update counts time down and then starts the fade and removal.
    /// </summary>
    public bool deathPlaying;
    /// <summary>
    /// Seconds to wait before the fade and removal; death() doesn't set it, so it uses whatever
    /// value it already holds.
    /// </summary>
    public float time;
    public enemyAiBase enemyAi;
    /// <summary>
    /// When true, death also switches off the model, collider and nav agent at once.
    /// </summary>
    public bool deathColliderFlg;

    void Start()
    {
    }
    public void Update()
    {
        if (deathPlaying)
        {
            // The clamp stops time at 0; e.g. 1.0 s at 60 fps reaches 0 after about 60 frames.
            time = Mathf.Clamp(time - Time.deltaTime, 0, 999);
            if (time <= 0)
            {
                if (iModelManager)
                {
                    iModelManager.destroyAlphaPlay();
                }
                // Issued once: the object goes 3 seconds later.
                Destroy(iChara.charaBase.transform.parent.gameObject,3);
                deathPlaying = false;
            }
        }
    }
    /// <summary>
    /// Overrides death(), so it runs through the base death(bulletOwner) that actionDamage calls.
    /// </summary>
    public override void death()
    {
        iChara.charaBase.deathFlg = true;
        // Input is stopped and speed set to 0 so the character halts in place.
        iChara.iInputManager.setStopFlg(true);
        iChara.iCharaControl.setSpeed(0);
        if (this.barManager != null)
        {
            this.barManager.invisble();
        }
        if (this.weaponManager)
        {
            this.weaponManager.offWeapon();
        }
        if (deathColliderFlg)
        {
            charaOff();
        }
        if (iModelManager)
        {
            iModelManager.destroyAnimPlay();
        }
        enemyAi.currentStateType.setAiType(aiType.aiDamage);

        if (iModelManager.getCurrentModel().GetComponent<animatorBase>().animator.GetComponent<mesen>())
        {
            iModelManager.getCurrentModel().GetComponent<animatorBase>().animator.GetComponent<mesen>().stopTime();
        }
        // A running attack is reset so it does not carry on after death.
        if (iChara.iActionManager.getIActionAttack())
        {
            iChara.iActionManager.getIActionAttack().actionAttack.ini();
        }
        enemyAi.action = "death";
        // Counts the enemy out of its spawner; spawnBase is not null-checked here, so it must be
        // set.
        iChara.charaBase.spawnBase.spawnSuu -= 1;
        // Starts the countdown that Update acts on.
        deathPlaying = true;
    }
    public void charaOff() 
    {
        if (iModelManager)
        {
            iModelManager.charaOff();
        }
        // The collider on charaBase must exist; the nav agent is switched off only if present.
        iChara.charaBase.GetComponent<Collider>().enabled = false;
        if (iChara.charaBase.GetComponent<UnityEngine.AI.NavMeshAgent>())
        {
            iChara.charaBase.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
        }
        
    }
}
/// <summary>
/// boss
/// </summary>
public class actionDeath_enemy2 : actionDeath
{
    /// <summary>
    /// HPバーと武器を消す
    /// </summary>
    public charaBase chara;
    public barManager barManager;
    public weaponManager weaponManager;
    public IModelManager iModelManager;
    public IMainManager iMainManager;
    public bool deathPlaying;
    public float time;
    public enemyAiBase enemyAi;
    void Start()
    {
    }
    /// <summary>
    /// Runs the same steps, in the same order, as actionDeath_enemy.
    /// </summary>
    public override void death(baseObject bulletOwner)
    {
        chara.deathFlg = true;
        if (this.barManager != null)
        {
            this.barManager.invisble();
        }
        if (this.weaponManager)
        {
            this.weaponManager.offWeapon();
        }
        charaOff();

        if (iModelManager)
        {
            iModelManager.destorySizePlay();
        }
        if (iModelManager)
        {
            iModelManager.destroyAlphaPlay();
        }
        enemyAi.currentStateType.setAiType(aiType.aiDamage);
        if (iModelManager.getCurrentModel().GetComponent<animatorBase>().animator.GetComponent<mesen>())
        {
            iModelManager.getCurrentModel().GetComponent<animatorBase>().animator.GetComponent<mesen>().stopTime();
        }
        enemyAi.action = "death";
    }
    public void charaOff()
    {
        if (iModelManager)
        {
            iModelManager.charaOff();
        }
    }
}
/// <summary>
/// プレヤー１
/// </summary>
public class actionDeath_player : actionDeath
{
    /// <summary>
    /// プレイヤー死亡時の処理
    /// </summary>
    public barManager barManager;
    public ICameraManager iCameraManager;
    public IMainManager iMainManager;
    public bool deathPlaying;
    public gameOverManager gameOverManager;
    public hpMenuManager hpMenuManager;
    public fadeInOut2 damagePlan;

    void Start()
    {
    }
    public override void death()
    {
        // Actions are locked with setRock before any death effect plays.
        iChara.iActionManager.setRock(true);
        iChara.iModelManager.destroyAnimPlay();
        damagePlan.playFadeOut();
        // HP is read after actionDamage has set it, so the bar shows the final value; e.g. 0 of
        // 100.
        IStatus status = iChara.iStatus.GetComponent<IStatus>();
        this.hpMenuManager.barUpdate(status.getHp(), status.getHpMax());
        iChara.charaBase.deathFlg = true;
        if (this.barManager != null)
        {
            this.barManager.invisble();
        }
        if (iChara.iWeaponManager.weaponManager)
        {
            iChara.iWeaponManager.offWeapon();
        }
        iCameraManager.setActive3dCamera(false);
        if (iChara.iModelManager)
        {
            iChara.iModelManager.destorySizePlay();
        }
        if (iChara.iModelManager)
        {
            iChara.iModelManager.destroyAlphaPlay();
        }
        charaOff();
        iChara.iWeaponManager.offWeapon();
        iChara.iCharaControl.setSpeed(0);
        // Game over starts only after the character has been stopped and switched off.
        this.gameOverManager.play();
        // The menu is turned off through the main manager's gameConstraint.
        iMainManager.GetComponent<gameConstraint>().setMenuOk(false);
        deathPlaying = true;
    }
     public void charaOff()
    {
        if (iChara.iModelManager)
        {
            iChara.iModelManager.charaOff();
        }
        // Disabling the control script and making the Rigidbody kinematic stop both driven
        // movement and physics.
        iChara.iCharaControl.charaControlBase.enabled = false;
        iChara.GetComponent<Rigidbody>().isKinematic = true;
    }
}
/// <summary>
/// プレヤー2
/// </summary>
public class ActionDeath_player2 : actionDeath
{
    /// <summary>
    /// プレイヤー死亡時の処理
    /// </summary>
    public barManager barManager;
    public bool deathPlaying;
    public float time;
    public gameOverManager gameOverManager;
    public mainManager mainManager;
    public ICamera3dManager iCamera3dManager;
    public hpMenuManager hpMenuManager;
    public fadeInOut2 damagePlane;
    soundInfo soundInfo;
    IStatus iStatus;
    void Start()
    {
    }
    public override void death()
    {
        iChara.iActionManager.setRock(true);
        // The current model must carry a soundInfo with a "damage" entry for the death sound.
        this.soundInfo = iChara.iModelManager.getCurrentModel().GetComponent<soundInfo>();
        iChara.iSoundSourceManager.playOneShotSound(this.soundInfo.getSoundInfo("damage"));

        damagePlane.playFadeOut();
        iChara.iModelManager.modelManager.destroyAnimPlay();

        iStatus = iChara.iStatus.GetComponent<IStatus>();
        this.hpMenuManager.barUpdate(iStatus.getHp(), iStatus.getHpMax());

        iChara.charaBase.deathFlg = true;
        // Input is stopped here as well as actions being locked above.
        iChara.iInputManager.setStopFlg(true);
        if (this.barManager != null)
        {
            this.barManager.invisble();
        }
        if (iChara.iWeaponManager)
        {
            iChara.iWeaponManager.offWeapon();
        }
        if (iChara.iModelManager)
        {
            iChara.iModelManager.modelManager.destorySizePlay();
        }
        if (iChara.iModelManager.modelManager)
        {
            iChara.iModelManager.modelManager.destroyAlphaPlay();
        }
        charaOff();
        iChara.charaBase.GetComponent<IChara>().iCharaControl.setSpeed(0);
        this.gameOverManager.play();
        time = 4;
        deathPlaying = true;
    }
    public void charaOff()
    {
        if (iChara.iModelManager)
        {
            iChara.iModelManager.modelManager.charaOff();
        }
        // Both a CharacterController and a Rigidbody must be on charaBase.
        iChara.charaBase.GetComponent<CharacterController>().enabled = false;
        iChara.charaBase.GetComponent<Rigidbody>().isKinematic = true;
    }
}
