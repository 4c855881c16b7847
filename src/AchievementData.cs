/// <summary>
/// One row of the achievement table (Data/Achievement.xml): its title and description text IDs.
/// </summary>
public class AchievementData {
	public int ID;
	public int intTextID;			//title in TextTable's achievement texts
	public int intDesID;			//description in TextTable's achievement texts
}
