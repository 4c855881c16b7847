using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The heroes' table (Data/GoodGuy.xml), kept in statics by ID.
/// </summary>
public class GoodGuyTable : MonoBehaviour {
	static Dictionary<int, GoodGuy> table = new Dictionary<int, GoodGuy>();

	// also loaded on first use, for a battle or menu that did not come through the sample path
	static GoodGuyTable()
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
		foreach(GoodGuy row in TableReader.Read<GoodGuy>("Data/GoodGuy"))
			table[row.ID] = row;
	}

	/// <summary> null for an unknown ID </summary>
	public static GoodGuy get_GoodGuy(int id)
	{
		GoodGuy row;
		table.TryGetValue(id, out row);
		return row;
	}
}
