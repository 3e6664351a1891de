/*
 * Stores an item name passed to setWeapon for other code to read.
 */
using UnityEngine;

public class iniWeaponManager : MonoBehaviour
{
    public string itemName;

    public void setWeapon(string itemName) {
        this.itemName = itemName;
    }
}
