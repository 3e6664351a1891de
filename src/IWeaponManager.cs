/*
 * Passes weapon requests on to a weaponManager and reads back the timing and movement values it
 * copies from the equipped weapon's weaponBullet. The current weapon itself comes from a
 * weaponChange on this same GameObject, not through weaponManager.
 */
using UnityEngine;

public class IWeaponManager : MonoBehaviour
{
    public weaponManager weaponManager;

    public equipment getEquipment() {
        return weaponManager.equipment;
    }

    public weapon getCurrentWeapon() {
        return GetComponent<weaponChange>().currentWeapon;
    }

    public void changeWeaponIni(GameObject owner) {
        weaponManager.changeWeaponIni(owner);
    }

    public void changeWeapon(string weaponName) {
        weaponManager.changeWeapon(weaponName);
    }

    public void onWeapon(GameObject owner) {
        weaponManager.onWeapon(owner);
    }

    public void offWeapon() {
        weaponManager.offWeapon();
    }

    public void attackIntervalTimePlay() {
        weaponManager.attackIntervalTimePlay();
    }

    /// <summary>
    /// These values change on each weapon swap, so read them after the swap rather than caching
    /// them.
    /// </summary>
    public float getSekkinTime() {
        return weaponManager.sekkinTime;
    }

    public float getSekkinMove() {
        return weaponManager.sekkinMove;
    }

    public float getTameTime() {
        return weaponManager.tameTime;
    }

    public float getTameMove() {
        return weaponManager.tameMove;
    }

    public float getMaeTime() {
        return weaponManager.maeTime;
    }

    public float getAtoTime() {
        return weaponManager.atoTime;
    }

    public float getAttackMove() {
        return weaponManager.attackMove;
    }

    /// <summary>
    /// True only once the cooldown has counted down to zero; attackIntervalTimePlay restarts it.
    /// </summary>
    public bool checkAttackIntervalTime() {
        return weaponManager.checkAttackIntervalTime();
    }
}
