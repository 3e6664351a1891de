using UnityEngine;

public class trapActionAttack1 : actionAttackBase
{
    public GameObject bullet;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    /// <summary>攻撃</summary>
    public override void attack(GameObject chara)
    {
        bulletList b = iChara.iMainManager.getListManager().getBulletList();

        GameObject s = b.addBullet(bullet);

        //弾の位置をセット
        s.transform.position = this.transform.position;
        s.transform.rotation = this.transform.rotation;
        s.transform.SetParent(b.transform);

        // Bullet info comes from a weaponBullet on this object, not from an equipped weapon, owned by
        // the trap.
        GetComponent<weaponBullet>().ownerSet(iChara.gameObject, b);
        s.GetComponent<bullet>().infoSet(GetComponent<weaponBullet>());

        // No attacker object is passed for this hit.
        chara.GetComponent<charaBase>().hit(s.GetComponent<bullet>(), null);
    }
}
