using UnityEngine;
using System.Collections.Generic;

/// <summary> The player's bag: the items they carry, up to capacity. </summary>
public class PlayerItemBag
{
	public int capacity = 60;
	public List<IItemData> items = new List<IItemData>();

	public void clear_AllItems()
	{
		items.Clear();
	}

	/// <summary> false when the bag is full </summary>
	public bool add_ItemToBag(IItemData item)
	{
		if (items.Count >= capacity)
			return false;
		items.Add(item);
		return true;
	}
}
