/*
 * Keeps the character's inventory as item/count pairs matched by item name. Adding one unit
 * increments the matching entry, or appends a new entry with count 1. Removing one unit decrements
 * the entry and deletes it when the count reaches zero. Lookups return a count, a name by list
 * index, or the weapon component of a weapon-type item.
 */
using System.Collections.Generic;
using UnityEngine;

public class itemManager : MonoBehaviour
{
	public IChara iChara;

	public List<itemSuu> items;

	private bool check;

	public int getItemSuu(string itemName)
	{
		for (int i = 0; i < items.Count; i++)
		{
			if (items[i].item.name == itemName)
			{
				return items[i].suu;
			}
		}
		// An unknown name counts as 0.
		return 0;
	}

	public weapon getWeapon(string itemName)
	{
		for (int i = 0; i < items.Count; i++)
		{
			if (items[i].item.itemType == itemType.武器 && items[i].item.name == itemName)
			{
				return items[i].item.GetComponent<weapon>();
			}
		}
		// Logs the missing name before returning null.
		Debug.Log(itemName + "という武器がアイテムにない");
		return null;
	}

	public string getItemName(int itemBangou)
	{
		// An empty list, a negative or too-large index, or a null entry returns string.Empty
		// instead of throwing.
		if (items.Count < 1 || itemBangou < 0 || items.Count - 1 < itemBangou || items[itemBangou] == null)
		{
			return string.Empty;
		}
		return items[itemBangou].item.name;
	}

	public void setItem(item item)
	{
		check = false;
		for (int i = 0; i < items.Count; i++)
		{
			if (items[i].item.name == item.name)
			{
				items[i].suu++;
				check = true;
				break;
			}
		}
		if (!check)
		{
			items.Add(new itemSuu(item, 1));
		}
	}

	/// <summary>
	/// Returns 1 only when the last unit was taken and its entry removed. It returns 0 otherwise,
	/// including for an unknown name.
	/// </summary>
	public int herasuItem(string itemName)
	{
		for (int i = 0; i < items.Count; i++)
		{
			if (items[i].item.name == itemName)
			{
				items[i].suu--;
				if (items[i].suu == 0)
				{
					items.RemoveAt(i);
					return 1;
				}
				return 0;
			}
		}
		return 0;
	}

	/// <summary>
	/// Reads the starting list from the current model's iniItemManager. Each unit is added through
	/// iChara's IItemManager, which forwards back to setItem here.
	/// </summary>
	public void setIniItem()
	{
		iChara.iModelManager.getCurrentModel().GetComponent<iniItemManager>().iniSet(iChara.iItemManager);
	}
}
