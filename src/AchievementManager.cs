using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Achievement progress: counters, the equipment collected of each kind, and each achievement's
/// state (completed, shared on Facebook) saved in PlayerPrefs.
/// </summary>
public class AchievementManager {
	public const int AchievementCount = 5;		//IDs 1 to 5

	public static int earnedMoneyInGame;
	public static int TotalMonsterNum;

	//collected equipment IDs by kind
	public static List<int> weapon = new List<int>();
	public static List<int> armor = new List<int>();
	public static List<int> gloves = new List<int>();
	public static List<int> decoration = new List<int>();

	/// <summary> records a new ID in the list of its kind; props and unknown IDs are not collected </summary>
	public static void AddEquipCheck(int id)
	{
		List<int>[] lists = { weapon, armor, gloves, decoration };
		int[][] keys = { EquipmentTable.weaponKeys, EquipmentTable.armorKeys, EquipmentTable.glovesKeys, EquipmentTable.decorationKeys };
		for(int i = 0; i < lists.Length; i++)
			if(System.Array.IndexOf(keys[i], id) >= 0 && !lists[i].Contains(id))
				lists[i].Add(id);
	}

	public static bool IsCompleted(int id)
	{
		return PlayerPrefs.GetInt("AchCompleted" + id) == 1;
	}

	public static bool IsShared(int id)
	{
		return PlayerPrefs.GetInt("AchShared" + id) == 1;
	}

	public static bool CompleteAllAchievement()
	{
		for(int id = 1; id <= AchievementCount; id++)
			PlayerPrefs.SetInt("AchCompleted" + id, 1);
		PlayerPrefs.Save();
		return true;
	}

	/// <summary> every achievement back to not completed and not shared </summary>
	public static bool ClearAllAchievement()
	{
		for(int id = 1; id <= AchievementCount; id++)
		{
			PlayerPrefs.SetInt("AchCompleted" + id, 0);
			PlayerPrefs.SetInt("AchShared" + id, 0);
		}
		PlayerPrefs.Save();
		return true;
	}

	/// <summary> marks it shared; false when it was shared already </summary>
	public static bool addToFacebook(int id)
	{
		if(IsShared(id))
			return false;
		PlayerPrefs.SetInt("AchShared" + id, 1);
		PlayerPrefs.Save();
		return true;
	}
}
