/*
 * Weapon firing. IWeapon.ini links the weapon and its weaponBullet to a character and to the
 * shared bullet list. bulletMake starts a volley, and weapon.Update then spawns one bullet per
 * attack position, spaced by intervalTime.
 */
using System.Collections.Generic;
using UnityEngine;

public class IWeapon : MonoBehaviour
{
    public weapon weapon;

    /// <summary>
    /// Must run before any firing, because Update reaches the list manager through weapon.iChara.
    /// </summary>
    public void ini(IChara iChara) {
        var bulletList = iChara.iMainManager.getListManager().getBulletList();
        GetComponent<weaponBullet>().ownerSet(iChara.gameObject,bulletList);
        weapon.iChara = iChara;
    }
}

public class weapon : MonoBehaviour
{
    public IChara iChara;

    public GameObject bullet;

    public List<GameObject> attackPos;
    public float intervalTime;

    public bool randomFlg;

    public float time;
    public bool firing;

    int count;
    Vector3 spawnPos;
    Quaternion rot;
    bulletList bulletList;
    GameObject bullet1;

    void OnDrawGizmos() {
        Gizmos.color = Color.red;
    }

    public void Update() {
        if (firing)
        {
            // Counts down to zero. Because bulletMake sets time to 0, the first shot of a volley
            // fires on the next Update.
            time = Mathf.Clamp(time - Time.deltaTime, 0, 999);
            if (time <= 0)
            {
                time = intervalTime;
                spawnPos = Vector3.zero;
                rot = Quaternion.identity;

                spawnPos = attackPos[count].transform.position;
                rot = attackPos[count].transform.rotation;
                this.bulletList = iChara.iMainManager.getListManager().getBulletList();
                // Each bullet takes its position and rotation from the current attack point, is
                // parented under the bullet list, and gets its stats from this weapon's
                // weaponBullet.
                bullet1 = this.bulletList.addBullet(this.bullet);
                bullet1.transform.position = spawnPos;
                bullet1.transform.rotation = rot;
                bullet1.transform.SetParent(this.bulletList.transform);
                bullet1.GetComponent<bullet>().infoSet(this.GetComponent<weaponBullet>());

                if (randomFlg)
                {
                    var rndRotY = Random.Range(-0.2f, 0.2f);
                    bullet1.transform.forward += new Vector3(rndRotY, 0, rndRotY);
                }

                count++;
                // With three attack points, shots leave from points 0, 1 and 2, and firing stops
                // after the third.
                if ((count > (attackPos.Count - 1)))
                {
                    firing = false;
                }
            }
        }
    }

    /// <summary>
    /// If there are no attack points, the model's main weapon bullet position becomes the only one.
    /// </summary>
    public void bulletMake(IModelManager iModelManager)
    {
        this.firing = true;
        this.count = 0;
        this.time = 0;

        if (attackPos.Count == 0) {

            attackPos.Add(iModelManager.getMainWeaponBulletPos().gameObject);
        }

        

    }

    public void rotationAttackPos(Vector3 targetPos) {
        this.attackPos[0].transform.LookAt(targetPos);
    }
    

}
