// Stages of the small maps, from BigMapMenuManager's stage list.
public static class SmallMapMenuManager
{
	// the last stage of its region: passing it opens the next region
	public static bool IsSubFinalStage(int stageID)
	{
		return stageID == BigMapMenuManager.LastStageOf(stageID / 100);
	}
}
