using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The heroes' table (Data/GoodGuy.xml), kept in statics by ID.
/// </summary>
public class GoodGuyTable : MonoBehaviour {
	static Dictionary<int, GoodGuy> table = new Dictionary<int, GoodGuy>();

	public void Load()
	{
		LoadTable();
	}

	// also run on the first look-up, for a battle whose heroes did not come through the sample path
	static void LoadTable()
	{
		table.Clear();
		foreach(GoodGuy row in TableReader.Read<GoodGuy>("Data/GoodGuy"))
			table[row.ID] = row;
	}

	/// <summary> null for an unknown ID </summary>
	public static GoodGuy get_GoodGuy(int id)
	{
		if(table.Count == 0)
			LoadTable();
		GoodGuy row;
		table.TryGetValue(id, out row);
		return row;
	}
}
