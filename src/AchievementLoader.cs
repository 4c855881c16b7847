using System.Collections.Generic;

/// <summary>
/// The achievement table (Data/Achievement.xml), read on first use.
/// </summary>
public static class AchievementLoader {
	static List<AchievementData> table;

	/// <summary> null for an unknown ID </summary>
	public static AchievementData GetData(int id)
	{
		if(table == null)
			table = TableReader.Read<AchievementData>("Data/Achievement");
		return table.Find(row => row.ID == id);
	}
}
