using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The active skills' table (Data/ActiveSkill.xml), kept in statics by ID.
/// </summary>
public class ActiveSkillTable : MonoBehaviour {
	static Dictionary<int, ActiveSkill> table = new Dictionary<int, ActiveSkill>();

	// also loaded on first use, for a battle or menu that did not come through the sample path
	static ActiveSkillTable()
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
		foreach(ActiveSkill row in TableReader.Read<ActiveSkill>("Data/ActiveSkill"))
			table[row.ID] = row;
	}

	/// <summary> null for an unknown ID </summary>
	public static ActiveSkill get_ActiveSkill(int id)
	{
		ActiveSkill row;
		table.TryGetValue(id, out row);
		return row;
	}
}
