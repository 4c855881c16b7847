using UnityEngine;

/// <summary>
/// The GM menu's "Stage" window: sends the player to the stage typed in.
/// </summary>
public class StageSelectGMInfo : MonoBehaviour {
	private string stageIDStr = string.Empty;

	public void MainWindowFunc(int intWinID) {
		GUILayout.BeginHorizontal();
		GUILayout.Box("Stage ID");
		stageIDStr = GUILayout.TextField(stageIDStr);
		if(GUILayout.Button("Go to this stage"))
		{
			LevelLoader.instance.stageName = stageIDStr;
			Application.LoadLevel(LevelLoader.BattleScene);
		}
		GUILayout.EndHorizontal();
	}
}
