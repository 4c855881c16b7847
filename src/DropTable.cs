using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The drops' table (Data/Drop.xml): an item and its chance.
/// </summary>
public class DropTable : MonoBehaviour {
	public class Drop
	{
		public int ID;
		public int itemID;			//Equipment row
		public float rate;
	}

	public static List<Drop> rows = new List<Drop>();

	public void Load()
	{
		rows = TableReader.Read<Drop>("Data/Drop");
	}
}
