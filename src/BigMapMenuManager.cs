// Stage numbering of the maps: stage ID = region * 100 + n (n from 1), region = ID / 100.
// A stage opens when the stage before it is passed; a region's last stage (its sub-final
// stage, the final of its small map) opens the next region.
public static class BigMapMenuManager
{
	// last stage ID of each region, region 1 first
	public static int[] lastStageIDs = { 105, 206, 306, 406, 506 };

	// small map the player is on (the one reloaded after an item mall purchase)
	public static int curSmallMapID = 1;

	public static int LastStageOf(int region)
	{
		return region >= 1 && region <= lastStageIDs.Length ? lastStageIDs[region - 1] : 0;
	}

	// true when every stage of the player's newest region is open: the stage before its last is passed
	public static bool checkNowStageAllOpen(int passedStage)
	{
		return passedStage == LastStageOf(passedStage / 100) - 1;
	}

	// passedStage that opens every stage of the region (and not the next region)
	public static int getNextStageIDForItemMall(int region)
	{
		return LastStageOf(region) - 1;
	}
}
