/*
 * Holds a weapon's bullet stats, owner, team and bullet list for the bullets it fires.
 */
using UnityEngine;


public class weaponBullet : MonoBehaviour
{
    public bulletFightType bulletFightType;
    public int damage;
    int bulletSpeedLevel;
    public float baseSpeed = 5f;

    public float attackintervalTime = 1f;

    #region nitori
    public float sekkinTime;
    public float sekkinMove;
    #endregion

    #region tame
    public float tameTime;
    public float tameMove;
    public float maeTime;
    public float attackMove;
    public float atoTime;
    #endregion

    #region
    public float firingRange;
    #endregion

    public float knockBackSpeed = 6.0f;
    public float knockBackDecelerate = 15.0f;
    /// <summary>
    /// Effective speed, set from baseSpeed by setWeaponBulletSpeed.
    /// </summary>
    public float bulletSpeed;

    public GameObject owner;
    public bulletList bulletList;

    public string team;

    public bool rotationTarget;

    /// <summary>
    /// Takes the team from the owner's team component and resets bulletSpeed to baseSpeed. When the
    /// bullet list passed in is missing, it uses the scene object named "bulletList".
    /// </summary>
    public void ownerSet(GameObject owner, bulletList bulletList)
    {
        this.owner = owner;
        this.team = owner.GetComponent<team>().team1;
        setWeaponBulletSpeed();
        if (!bulletList)
        {
            bulletList = GameObject.Find("bulletList").GetComponent<bulletList>();
        }
        this.bulletList = bulletList;
    }

    public void setWeaponBulletSpeed()
    {
        bulletSpeed = this.baseSpeed;
    }

}
