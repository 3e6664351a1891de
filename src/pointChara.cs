/*
 * Once a second, a character searches a sphere of radius enemyDis around itself for a character of
 * another team. If it finds one, it takes a bullet from the shared bullet list and hits that
 * character with it. Update runs charaBase's update before its own timer. iniChara resets the
 * model and refills HP to the maximum.
 */
using UnityEngine;

public class pointChara : charaBase
{
    public string team;
    public enemyPointManager enemyPointManager;
    public float enemyDis;
    public float time;
    public GameObject bullet;
    public new void Update()
    {
        base.Update();
        // The clamp stops time from going negative, so a long frame still fires only once.
        time = Mathf.Clamp(time - Time.deltaTime, 0, 999f);
        if (time <= 0)
        {
            time = 1f;

            notTeamDamage();
        }
    }

    public override void iniChara()
    {
        base.iniChara();
        charaOn();
        iChara.iModelManager.ini();

        // Reaches IStatus through IChara's iStatus object, then sets HP to hpMax.
        IStatus iStatus = GetComponent<IChara>().iStatus.GetComponent<IStatus>();
        iStatus.setHp(iStatus.GetComponent<IStatus>().getHpMax());
    }

    public void notTeamDamage()
    {
        // This mask covers only the "chara" layer, so OverlapSphere returns colliders on that
        // layer alone.
        var layerMask = 1 << LayerMask.NameToLayer("chara");
        Collider[] colliders = Physics.OverlapSphere(transform.position, enemyDis, layerMask);
        bool coll = false;
        GameObject attackChara = null;
        for (int i = 0; i < colliders.Length; ++i)
        {
            // Same-side colliders, itself included, are passed over; the last opposing collider in
            // the array becomes the target.
            if (colliders[i].gameObject.GetComponent<team>().team1 == transform.gameObject.GetComponent<team>().team1) continue;
            coll = true;
            attackChara = colliders[i].gameObject;
        }

        // hit is called at once with the new bullet, without waiting for the bullet to reach the
        // target.
        if (coll)
        {
            bulletList bulletList = iChara.iMainManager.getListManager()
            .getBulletList();
            GameObject bulletObject = bulletList.addBullet(this.bullet);
            bulletObject.transform.position = this.transform.position;
            bulletObject.transform.rotation = this.transform.rotation;
            bulletObject.transform.SetParent(bulletList.transform);
            // The weaponBullet on this object receives its owner and list before the bullet reads
            // it in infoSet.
            GetComponent<weaponBullet>().ownerSet(gameObject, bulletList);
            bulletObject.GetComponent<bullet>().infoSet(GetComponent<weaponBullet>());
            attackChara.GetComponent<charaBase>().hit(bulletObject.GetComponent<bullet>(), gameObject);
        }
    }
}
