/*
 * Keeps the monster AI rows in a static list, which is empty until Load reads the table.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The monsters' AI table (Data/MonsterAI.xml).
/// </summary>
public class MonsterAITable : MonoBehaviour {
	public class MonsterAI
	{
		public int ID;
		public float searchRadius;
		public float attackRange;
		public float attackInterval;
	}

	public static List<MonsterAI> rows = new List<MonsterAI>();

	public void Load()
	{
		// Replaces the list rather than adding to it, so loading again never duplicates rows.
		rows = TableReader.Read<MonsterAI>("Data/MonsterAI");
	}
}
