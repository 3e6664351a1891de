/*
 * Applies a hit to a character. Both overloads skip invincible targets, take the damage from HP
 * (or nothing when damageZero is set), and run the death action once HP reaches zero. The bullet
 * overload also ignores self-hits, clamps HP and hands a surviving target to damageExeBase for its
 * reaction.
 */
using UnityEngine;

public class actionDamage : MonoBehaviour
{
    public damageExeBase damageExeBase;
    public actionDeath actionDeath;
    IStatus iStatus;
    //-----------------------------
    // ダメージ(バレット)
    //-----------------------------
    public bool damage(IChara chara, bullet bullet = null, GameObject owner=null)
    {
        // 自傷
        if ( owner == chara.gameObject)
        {
            // False means no hit landed; true is returned even when damageZero made the damage 0.
            return false;
        }
        // 無敵状態
        if (chara.GetComponent<muteki>().muteki1)
        {
            return false;
        }
        // HP処理
        int damage = 0;
        if (!chara.GetComponent<muteki>().damageZero)
        {
            // The bullet defaults to null but is read here, so a caller that can deal damage must
            // pass one.
            damage = bullet.damage;
        }
        iStatus = chara.iStatus;
        // Clamped to 0..9999; e.g. HP 30 hit for 50 gives -20, stored as 0, which triggers death
        // below.
        iStatus.setHp(Mathf.Clamp(iStatus.getHp() - damage, 0, 9999));
        // HP,０なら死亡処理
        if (iStatus.getHp() <= 0)
        {
            // The owner's baseObject is passed on, or null when the hit has no owner.
            this.actionDeath.death(owner ? owner.GetComponent<baseObject>() : null);
            // A character with a death handler of its own (a capture point's turret) hands it the
            // bullet's owner.
            if (chara.charaBase.GetComponent<deathexeBase>())
            {
                chara.charaBase.GetComponent<deathexeBase>().deathExe(owner);
            }
            return true;
        }
        // Only a target that is still alive gets the damage reaction (stiffness, knockback and
        // effects).
        this.damageExeBase._damageExe(chara,bullet);
        return true;
    }
    //-----------------------------
    // ダメージ(トゲ)
    //-----------------------------
    public bool damage(IChara chara, int damageSuu)
    {
        // 無敵状態
        if (chara.GetComponent<muteki>().muteki1)
        {
            return false;
        }
        // HP処理
        int damage = 0;
        if (!chara.GetComponent<muteki>().damageZero)
        {
            damage = damageSuu;
        }
        // Unlike the bullet overload, HP is not clamped here, and a survivor gets no damage
        // reaction.
        chara.iStatus.addHp(-damage);
        // HP,０なら死亡処理
        if (chara.iStatus.getHp() <= 0)
        {
            this.actionDeath.death(null);
            return true;
        }
        return true;
    }

}
