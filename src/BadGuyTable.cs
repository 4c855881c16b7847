using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The monsters' table (Data/BadGuy.xml).
/// </summary>
public class BadGuyTable : MonoBehaviour {
	public class BadGuy
	{
		public int ID;
		public int aiID;			//MonsterAI row
		public int dropBoxID;		//DropBox row
		public float hp;
		public float atk;
		public float def;
	}

	public static List<BadGuy> rows = new List<BadGuy>();

	public void Load()
	{
		// Swaps in a new list; a reference held earlier keeps the old rows.
		rows = TableReader.Read<BadGuy>("Data/BadGuy");
	}
}
