using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The equipment and props table (Data/Equipment.xml), kept in statics by ItemID, with the IDs
/// of each equipment kind.
/// </summary>
public class EquipmentTable : MonoBehaviour {
	public static int[] weaponKeys = new int[0];
	public static int[] armorKeys = new int[0];
	public static int[] glovesKeys = new int[0];
	public static int[] decorationKeys = new int[0];

	static Dictionary<int, Equipment> table = new Dictionary<int, Equipment>();

	// also loaded on first use, for a battle or menu that did not come through the sample path
	static EquipmentTable()
	{
		LoadTable();
	}

	public void Load()
	{
		LoadTable();
	}

	static void LoadTable()
	{
		table.Clear();
		// one list per Equipment.kind; kind 4 (props) has no keys
		List<int>[] keys = { new List<int>(), new List<int>(), new List<int>(), new List<int>(), new List<int>() };
		foreach(Equipment row in TableReader.Read<Equipment>("Data/Equipment"))
		{
			table[row.ItemID] = row;
			keys[row.kind].Add(row.ItemID);
		}
		weaponKeys = keys[0].ToArray();
		armorKeys = keys[1].ToArray();
		glovesKeys = keys[2].ToArray();
		decorationKeys = keys[3].ToArray();
	}

	/// <summary> null for an unknown ID </summary>
	public static Equipment get_Equip(int id)
	{
		Equipment row;
		table.TryGetValue(id, out row);
		return row;
	}
}
