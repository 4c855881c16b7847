using UnityEngine;

// The battle scene as the example builds it: a StartGame with its blank model template and team.
public static class TestScene {
	public static StartGame Build(int[] team)
	{
		MapData.Areas = new GameObject[0];		//a level without areas
		GameObject template = new GameObject("DefaultModel");
		ChasDefault defaults = template.AddComponent<ChasDefault>();
		defaults.targetModel = template.transform;
		defaults.soundController = template.AddComponent<SoundControl>();
		template.AddComponent<HPBar>();
		StartGame start = new GameObject("StartGame").AddComponent<StartGame>();
		start.DefaultModelTarget = template;
		start.Team = team;
		return start;
	}

	// Builds the scene and runs StartGame to its end.
	public static void StartBattle(int[] team)
	{
		Build(team);
		Host.RunSeconds(5);
	}
}
