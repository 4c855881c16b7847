using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The drop boxes' table (Data/DropBox.xml): each box lists Drop rows.
/// </summary>
public class DropBoxTable : MonoBehaviour {
	public class DropBox
	{
		public int ID;
		public int[] dropIDs;
		public int money;
	}

	public static List<DropBox> rows = new List<DropBox>();

	public void Load()
	{
		rows = TableReader.Read<DropBox>("Data/DropBox");
	}
}
