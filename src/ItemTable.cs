using UnityEngine;

/// <summary>
/// Holds the kinds of item the bag, slots and icons carry.
/// </summary>
public class ItemTable {
	public enum ItemType
	{
		Nothing,
		Equip,
		Props,
		ActiveSkill,
		PassiveSkill,
	}
}
