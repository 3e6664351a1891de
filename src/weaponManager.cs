/*
 * Holds the equipped weapon's movement and timing values and an attack cooldown. Update counts
 * attackIntervalTime down to zero; attackIntervalTimePlay restarts it from inputAttackIntervalTime
 * and checkAttackIntervalTime reports readiness. Swap requests go to a weaponChange on the same
 * GameObject, which calls setAttackintervalTimeInput and setEquipMent after each swap.
 */
using UnityEngine;

public class weaponManager : MonoBehaviour
{
    public GameObject owner;


    public float sekkinTime;
    public float sekkinMove;

    public float tameMove;
    public float tameTime;

    public float attackMove;
    public float maeTime;
    public float atoTime;

    public float inputAttackIntervalTime;
    public float attackIntervalTime;

    public equipment equipment;
    private void Update()
    {
        // Clamped so it settles exactly on 0, which the equality test in checkAttackIntervalTime
        // relies on; e.g. 0.5 becomes ready after about half a second.
        attackIntervalTime = Mathf.Clamp(attackIntervalTime - Time.deltaTime, 0, 999f);
    }

    public void changeWeaponIni(GameObject owner) {
        GetComponent<weaponChange>().ini(owner);
    }

    public void changeWeapon(string weaponName) {
        // Uses the owner field, not a parameter.
        GetComponent<weaponChange>().weaponChangeExe(weaponName, owner);
    }

    public void offWeapon() {
        GetComponent<weaponChange>().weaponOff();
    }

    public void onWeapon(GameObject owner) {
        GetComponent<weaponChange>().weaponOn(owner);
    }

    public void setAttackintervalTimeInput(weaponBullet weaponBullet) {
        sekkinMove = weaponBullet.sekkinMove;
        attackMove = weaponBullet.attackMove;
        sekkinTime = weaponBullet.sekkinTime;
        tameTime = weaponBullet.tameTime;
        tameMove = weaponBullet.tameMove;
        maeTime = weaponBullet.maeTime;
        atoTime = weaponBullet.atoTime;
        // Only the restart value changes; a running cooldown keeps counting.
        inputAttackIntervalTime = weaponBullet.attackintervalTime;
    }

    public void attackIntervalTimePlay() {
        attackIntervalTime = inputAttackIntervalTime;
    }

    public void setEquipMent(weapon currentWeapon) {
        equipment.mainWeapon = currentWeapon.gameObject;
    }

    public bool checkAttackIntervalTime() {
        if (attackIntervalTime == 0) {
            return true;
        }
        return false;
    }
}
