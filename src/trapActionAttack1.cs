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
        bulletList bulletList = iChara.iMainManager.getListManager().getBulletList();

        GameObject bulletObj = bulletList.addBullet(bullet);

        //弾の位置をセット
        bulletObj.transform.position = this.transform.position;
        bulletObj.transform.rotation = this.transform.rotation;
        bulletObj.transform.SetParent(bulletList.transform);

        // Bullet info comes from a weaponBullet on this object, not from an equipped weapon, owned by
        // the trap.
        GetComponent<weaponBullet>().ownerSet(iChara.gameObject, bulletList);
        bulletObj.GetComponent<bullet>().infoSet(GetComponent<weaponBullet>());

        // No attacker object is passed for this hit.
        chara.GetComponent<charaBase>().hit(bulletObj.GetComponent<bullet>(), null);
    }
}
