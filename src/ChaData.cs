using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The fighters of the battle: ChaRoot[playerID] the party, [4] the monsters, [5] the NPCs.
/// </summary>
public class ChaData {
	public static Transform[] ChaRoot = new Transform[6];
	public static string rootCharaName = "Player";
	public static PCControl[] charaControls = new PCControl[0];
	public static int[] ControlsPreNum = new int[0];
	public static int[] HealChasNum = new int[2];		//party number of the healer in each heal slot
	public static int[] HealChasTarget = new int[2];

	/// <summary> The monsters, without those whose number is listed (-1 lists none). </summary>
	public static GameObject[] GetEnemysGameObjects(int[] except)
	{
		List<GameObject> enemys = new List<GameObject>();
		for(int i=0 ; i<ChaRoot[4].childCount ; i++)
			if(System.Array.IndexOf(except, i) < 0)
				enemys.Add(ChaRoot[4].GetChild(i).gameObject);
		return enemys.ToArray();
	}
}
