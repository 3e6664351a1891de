/*
 * Holds a model's starting items with their counts. iniSet adds each item through IItemManager
 * once per unit of suu, so the counts add onto any entries already held.
 */
using System.Collections.Generic;
using UnityEngine;

public class iniItemManager : MonoBehaviour
{
	public List<itemSuu> itemSuuList;

	public int mainWeaponBangou;

	public void iniSet(IItemManager iItemManager)
	{
		for (int i = 0; i < itemSuuList.Count; i++)
		{
			for (int j = 0; j < itemSuuList[i].suu; j++)
			{
				iItemManager.setItem(itemSuuList[i].item);
			}
		}
	}
}
