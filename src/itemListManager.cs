/*
 * Looks up an item by name across the item list and the weapon list.
 */
using UnityEngine;

public class itemListManager : MonoBehaviour
{

    public itemList itemList;
    public weaponList weaponList;
    /// <summary>
    /// forで回す
    /// </summary>
    public item getItem(string itemName) {

        for (int i = 0; i < itemList.items.Count; i++) {
            if (itemList.items[i].name == itemName)
            {
                return itemList.items[i];
            }
        }

        for (int i = 0; i < weaponList.weapons.Count; i++) {
            if (weaponList.weapons[i].name == itemName) {
                return weaponList.weapons[i].GetComponent<item>();
            }
        }

        Debug.Log("itemListMainagerにはセットされていません。");
        return null;
    }
}
