/*
 * Runs an AI character's attack as a step counter that advances once per attack() call, through
 * approach, wind-up, release and recovery, using timings and movement read from the weapon
 * manager. Start or ini find the enemy AI through the character's IAiChara. At release, fire aims
 * at that AI's target, sometimes leading it with attackSakiyomi and scattering the aim, then moves
 * attackTarget there and has the current weapon make a bullet. attack() returns true only on the
 * frame the recovery time runs out, after ini has reset the counter and actionAttackEnd has run.
 */
using UnityEngine;
using RootMotion.FinalIK;
public class actionAttackAiAnim : actionAttackBase
{
    private enemyAiBase enemyAi;
    public Transform taikiAttackTarget;
    public Transform attackTarget;
    public attackSakiyomi attackSakiyomi;
    public bool attackSakiyomiFlg;
    public bool randomFlg;
    /// <summary>
    /// Seconds left before randomValue is rolled again. It counts down only while fire is called
    /// with a target.
    /// </summary>
    private float randomTime;
    /// <summary>
    /// Either 0 or 1. Only 0 enables prediction and scatter in fire.
    /// </summary>
    private int randomValue;
    
    //attack
    public int attackExe;
    public float sekkinTime;
    public float tameTime;
    public float maeTime;
    public float atoTime;
    public float tameMove;
    public float attackMove;
    public float sekkinMove;
    public float koutyokuMove;
    /// <summary>
    /// Cleared by ini. While it is true, step 0 does not start a new attack.
    /// </summary>
    public bool attackRock;
    public int offset;
    public GameObject charaControl;
    public int animeBangou;
    private IAiChara iAiChara;
    private Vector3 pos;
    private weapon currentWeapon;
    private Vector3 relativePos;
    private Quaternion rotation;
    /// <summary>
    /// iChara must implement IAiChara for the cast to give a usable value. The lookup is skipped
    /// when enemyAi is already set.
    /// </summary>
    private void Start()
    {
        if (enemyAi==null)
        {
            iAiChara = iChara as IAiChara;
            enemyAi = iAiChara.IAi.enemyAiBase;
        }
    }
    public void fire()
    {
        // With no target, nothing is aimed or fired, and randomTime does not count down.
        if (!enemyAi.target)
        {
            return;
        }
        randomTime -= Time.deltaTime;
        if (randomTime <= 0)
        {
            randomTime = 1;
            // Random.Range with int bounds excludes the upper bound, so this yields 0 or 1. The
            // roll is renewed at most once per second because randomTime is reset to 1.
            randomValue = Random.Range(0, 2);
        }
        pos = enemyAi.target.transform.position;
        // Only targets on the "chara" layer on a roll of 0 get the led and scattered aim. All
        // others are aimed at their current position.
        if (enemyAi.target.layer == LayerMask.NameToLayer("chara") &&randomValue==0)
        {
            if (attackSakiyomiFlg)
            {
                pos = attackSakiyomi.sakiyomi(enemyAi.target.transform);
            }
            if(randomFlg)
            {
                // Adds up to 5 units of scatter on x and z, applied after any prediction.
                pos += new Vector3(Random.Range(-5f, 5f), 0, Random.Range(-5f, 5f));
            }
        }
        // attackTarget follows the target object from the aim point, the predicted and spread
        // position, and the weapon turns to that point when rotationTarget is set.
        attackTarget.GetComponent<attackTarget>().posSet(enemyAi.target);
        attackTarget.position = pos;
        currentWeapon = iChara.iWeaponManager.GetComponent<weaponChange>().currentWeapon;
        if (currentWeapon == null)
        {
            return;
        }
        currentWeapon.bulletMake(iChara.iModelManager);
        // The weapon must carry a weaponBullet component for this test.
        if (currentWeapon.transform.GetComponent<weaponBullet>().rotationTarget)
        {
            currentWeapon.rotationAttackPos(attackTarget.position);
        }
    }

    public override void attackEnd()
    {
    }

    public override void ini()
    {
        attackRock = false;
        attackExe = 0;
        if (enemyAi==null)
        {
            iAiChara = iChara as IAiChara;
            enemyAi = iAiChara.IAi.enemyAiBase;
        }
        // Also resets the enemy AI's current state, so every attack end restarts that state.
        if (enemyAi.currentStateType != null)
        {
            enemyAi.currentStateType.ini();
        }
    }

    public override bool attack()
    {
        // Timings are read fresh at the start of each attack, so changes in the weapon manager
        // apply to the next attack.
        if (!attackRock && attackExe == 0)
        {
            sekkinTime = iChara.iWeaponManager.getSekkinTime();
            sekkinMove = iChara.iWeaponManager.getSekkinMove();
            tameTime = iChara.iWeaponManager.getTameTime();
            tameMove = iChara.iWeaponManager.getTameMove();
            maeTime = iChara.iWeaponManager.getMaeTime();
            atoTime = iChara.iWeaponManager.getAtoTime();
            attackMove = iChara.iWeaponManager.getAttackMove();
            attackExe = 1;
        }
        else if (attackExe == 1)
        {
            if (sekkinTime > 0)
            {
            }
            attackExe = 2;
        }
        else if (attackExe == 2)
        {
            // The clamp keeps the time in [0, 999]. Example: sekkinTime 0.5 at 60 fps gives about
            // 30 frames of approach movement.
            sekkinTime = Mathf.Clamp(sekkinTime - Time.deltaTime, 0, 999);
            if (sekkinTime>0)
            {
                iChara.iCharaControl.GetComponent<charaControlBase>().setAttackInfo(sekkinMove);
            }
            else
            {
                attackExe = 3;
            }
        }
        else if (attackExe == 3)
        {
            // The animation length is the sum of the wind-up, release and recovery times, for
            // example 0.3 + 0.2 + 0.5 = 1 second.
            iChara.iModelManager.attackAnim(animeBangou, tameTime + maeTime + atoTime);
            attackExe = 4;
        }
        else if (attackExe == 4)
        {
            iChara.iCharaControl.GetComponent<charaControlBase>().setAttackInfo(tameMove);
            // Clamping at 0 lets the exact == 0 test below be reached.
            tameTime = Mathf.Clamp(tameTime - Time.deltaTime, 0, 999);
            if (tameTime == 0)
            {
                attackExe = 5;
            }
        }
        else if (attackExe == 5)
        {
            attackExe = 6;
        }
        else if (attackExe == 6)
        {
            iChara.iCharaControl.GetComponent<charaControlBase>().setAttackInfo(attackMove);
            // This applies only when the grandparent is not named "player" and a target is left.
            // Slerp with t = 1 returns the target rotation, so this is an instant turn on the XZ plane.
            if (transform.parent.parent.name!="player" && enemyAi.target)
            {
                relativePos = enemyAi.target.transform.position - transform.position;
                relativePos = new Vector3(relativePos.x, 0, relativePos.z);
                rotation = Quaternion.LookRotation(relativePos);
                transform.rotation = Quaternion.Slerp(transform.rotation, rotation, 1f);
            }
            // Unlike tameTime, this is tested with <= 0, though the clamp already stops it at 0.
            maeTime = Mathf.Clamp(maeTime - Time.deltaTime, 0, 999);
            if (maeTime <= 0)
            {
                fire();
                // Recovery movement starts at a third of attackMove and decays by 10 per second.
                // Example: attackMove 6 gives 2, which reaches 0 after 0.2 seconds.
                koutyokuMove = attackMove / 3;
                attackExe = 7;
            }
        }
        else if (attackExe == 7)
        {
            attackExe = 8;
        }
        else if (attackExe == 8)
        {
            koutyokuMove = Mathf.Clamp(koutyokuMove - Time.deltaTime * 10, 0, 999);
            iChara.iCharaControl.GetComponent<charaControlBase>().setAttackInfo(koutyokuMove);
            // Not clamped, so atoTime may go below zero. The <= 0 test still ends the attack.
            atoTime -= Time.deltaTime;
            if (atoTime <= 0)
            {
                // ini resets attackExe to 0 before the manager flags are released, so the next
                // attack() call starts a fresh attack.
                ini();
                actionAttackEnd();
                return true;
            }
        }
        return false;
    }
}
