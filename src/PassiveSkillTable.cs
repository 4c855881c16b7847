using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The passive skills' table (Data/PassiveSkill.xml), kept in statics by ID.
/// </summary>
public class PassiveSkillTable : MonoBehaviour {
	static Dictionary<int, PassiveSkill> table = new Dictionary<int, PassiveSkill>();

	// also loaded on first use, for a battle or menu that did not come through the sample path
	static PassiveSkillTable()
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
		foreach(PassiveSkill row in TableReader.Read<PassiveSkill>("Data/PassiveSkill"))
			table[row.ID] = row;
	}

	/// <summary> null for an unknown ID </summary>
	public static PassiveSkill get_PassiveSkill(int id)
	{
		PassiveSkill row;
		table.TryGetValue(id, out row);
		return row;
	}
}
