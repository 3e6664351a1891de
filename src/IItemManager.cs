/*
 * Forwards item count lookups, name-by-index lookups, item additions and initial-item setup to the
 * linked itemManager, with no logic of its own.
 */
using UnityEngine;

public class IItemManager : MonoBehaviour
{
	public itemManager itemManager;

	public int getItemSuu(string itemName)
	{
		return itemManager.getItemSuu(itemName);
	}

	public string getItemName(int itemBangou)
	{
		return itemManager.getItemName(itemBangou);
	}

	public void setItem(item item)
	{
		itemManager.setItem(item);
	}

	public void setIniItem()
	{
		itemManager.setIniItem();
	}
}
