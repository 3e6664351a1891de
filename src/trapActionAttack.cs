/*
 * Trap attack that plays the model's animation and spawns the current weapon's bullet at the
 * attackPos entry chosen by count. It parents the bullet under the bullet list and applies its hit
 * directly to the given object.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 罠の攻撃動作
/// </summary>
public class trapActionAttack : actionAttackBase
{
	public GameObject bullet;
	public List<GameObject> attackPos;
	public int count;

	private Vector3 spawnPos;
	private Quaternion rot;
	private bulletList bulletList;
	private GameObject bullet1;
    public weapon currentWeapon;
    /// <summary>攻撃</summary>
    public override void attack(GameObject colObj)
    {
		if (iChara.iModelManager.getCurrentModel().GetComponent<modelAnim>())
		{
			iChara.iModelManager.getCurrentModel().GetComponent<modelAnim>().playAnim();
		}
        // The weapon is looked up from weaponChange only once, and later calls reuse the stored
        // one.
        if (currentWeapon == null)
        {
            currentWeapon = iChara.iWeaponManager.GetComponent<weaponChange>().currentWeapon;
        }
        bullet = currentWeapon.GetComponent<weapon>().bullet;
        spawnPos = Vector3.zero;
		
        rot = Quaternion.AngleAxis(0, Vector3.forward);


		// count must be a valid index into attackPos, and the position and rotation read here
		// replace the defaults set just above.
		spawnPos = attackPos[count].transform.position;
		rot = attackPos[count].transform.rotation;

		bulletList = iChara.iMainManager.getListManager().getBulletList();

		bullet1 = bulletList.addBullet(bullet);

        bullet1.transform.position = spawnPos;
        bullet1.transform.rotation = rot;
        bullet1.transform.SetParent(bulletList.transform);

        bullet1.GetComponent<bullet>().infoSet(currentWeapon.GetComponent<weaponBullet>());
        colObj.GetComponent<charaBase>().hit(bullet1.GetComponent<bullet>(), iChara.gameObject);
            
    }
}
