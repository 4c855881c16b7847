using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The player's data: heroes, team, props, money, stage progress and purchases. Money, flags and
/// stages are kept in PlayerPrefs and read back at start.
/// </summary>
public class PlayerData {
	public static List<PC> PCList;
	public static int playerID = 0;
	public static int[] team;				//indexes into PCList, -1 = empty
	public static int[] props;
	public static int money;
	public static int passedStage;
	public static int passedHiddenStage;
	public static bool GoldDoubleFlag;
	public static bool UnLockGodModeFlag;

	static PlayerData()
	{
		LoadPlayerData();
	}

	public static void LoadPlayerData()
	{
		PCList = new List<PC>();
		team = new int[]{0, 1, 2, 3};
		props = new int[]{-1, -1, -1};
		money = PlayerPrefs.GetInt("Money", 0);
		passedStage = PlayerPrefs.GetInt("PassedStage", 0);
		passedHiddenStage = PlayerPrefs.GetInt("PassedHiddenStage", 0);
		GoldDoubleFlag = PlayerPrefs.GetInt("GoldDoubleFlag", 0) == 1;
		UnLockGodModeFlag = PlayerPrefs.GetInt("UnLockGodModeFlag", 0) == 1;
	}

	public static void SavePlayerData()
	{
		PlayerPrefs.SetInt("Money", money);
		PlayerPrefs.SetInt("PassedStage", passedStage);
		PlayerPrefs.SetInt("PassedHiddenStage", passedHiddenStage);
		PlayerPrefs.SetInt("GoldDoubleFlag", GoldDoubleFlag ? 1 : 0);
		PlayerPrefs.SetInt("UnLockGodModeFlag", UnLockGodModeFlag ? 1 : 0);
		PlayerPrefs.Save();
	}

	/// <summary> PCList indexes of the team members that exist. </summary>
	public static int[] GetTeamPCsID()
	{
		List<int> ids = new List<int>();
		foreach(int id in team)
			if(id >= 0 && id < PCList.Count)
				ids.Add(id);
		return ids.ToArray();
	}
}
