/*
 * A serializable pair of an item and its count, as stored in the inventory lists.
 */
using System;

[Serializable]
public class itemSuu
{
	public item item;

	public int suu;

	public itemSuu(item item, int suu)
	{
		this.item = item;
		this.suu = suu;
	}
}
