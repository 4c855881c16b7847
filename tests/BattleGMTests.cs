/*
 * Checks the pause panel's GM buttons and the pause toggle in a sample four-hero battle with three
 * map areas, three 500-HP fighters under ChaData.ChaRoot[4] and two under a separate Objects root.
 * xUnit makes a new instance for each test, so the constructor rebuilds this scene every time.
 * Press drives the whole path: it pauses, presses the GM button, which resumes, and then runs one
 * frame.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// xUnit never runs tests of one collection in parallel, and these tests write static state such as
/// Time.timeScale and StateControl.AreaNow.
/// </summary>
[Collection("engine")]
public class BattleGMTests {
	GameObject panel, objects;
	ButtonPause pause;
	ButtonGM gm;

	public BattleGMTests()
	{
		Host.Reset();
		PlayerData.LoadPlayerData();
		TestScene.StartBattle(new int[]{0, 1, 3, 4});
		panel = new GameObject("PausePanel");
		panel.SetActive(false);
		panel.AddComponent<GUIPause>();
		gm = panel.AddComponent<ButtonGM>();
		new GameObject("GUI").AddComponent<GUIManager>().panels[GUIManager.GUINames.GUIPause] = panel;
		pause = new GameObject("Pause").AddComponent<ButtonPause>();
		MapData.Areas = new GameObject[]{new GameObject("Area0"), new GameObject("Area1"), new GameObject("Area2")};
		// Area1 starts hidden, so Press(1) can show that moving to area 1 activates it and hides
		// Area0.
		MapData.Areas[1].SetActive(false);
		objects = new GameObject("Objects");
		for(int i=0 ; i<3 ; i++)
			Fighter(ChaData.ChaRoot[4]);
		Fighter(objects.transform);
		Fighter(objects.transform);
	}

	static void Fighter(Transform root)
	{
		CharaControl c = new GameObject("Fighter").AddComponent<CharaControl>();
		c.transform.parent = root;
		c.HP = 500;
	}

	// Pause, press the GM button of that type on the pause panel (it resumes), run a frame.
	void Press(int type)
	{
		pause.OnButtonRelease();
		Assert.True(panel.activeSelf);
		Assert.Equal(0f, Time.timeScale);
		gm.Type = type;
		gm.OnButtonRelease();
		Assert.False(panel.activeSelf);
		Assert.Equal(1f, Time.timeScale);
		// Destroy only queues objects in Host.doomed, so the childCount checks after a press
		// depend on this frame passing.
		Host.Frame();
	}

	[Fact]
	public void GMButtonsOnThePausePanel()
	{
		Press(4);
		Assert.Equal(0, objects.transform.childCount);
		Assert.Equal(3, ChaData.GetEnemysGameObjects(new int[]{-1}).Length);
		// This is zeroed so that the count after Press(0) is exactly the three enemies it removed.
		AchievementManager.TotalMonsterNum = 0;
		Press(0);
		Assert.Equal(0, ChaData.ChaRoot[4].childCount);
		Assert.Equal(3, AchievementManager.TotalMonsterNum);
		Fighter(ChaData.ChaRoot[4]);
		Press(1);
		Assert.Equal(0, ChaData.ChaRoot[4].childCount);
		Assert.Equal(1, StateControl.AreaNow);
		Assert.True(MapData.Areas[1].activeSelf);
		Assert.False(MapData.Areas[0].activeSelf);
		Assert.False(StateControl.StageClear);
		Press(2);					//not the last area, but the stage ends
		Assert.True(StateControl.StageClear);
	}

	[Fact]
	public void LastAreaEndsTheStage()
	{
		StateControl.AreaNow = 2;
		StateControl.PlayerisReadyGo(PlayerData.playerID);
		Assert.True(StateControl.StageClear);
		Assert.Equal(2, StateControl.AreaNow);
	}

	[Fact]
	public void PauseKeepsAndRestoresTheOldScale()
	{
		// A scale other than 1 shows that resuming restores the old value. The second pass shows
		// that PreTimeScale is not overwritten with 0.
		Time.timeScale = 0.5f;
		for(int i=0 ; i<2 ; i++)
		{
			pause.OnButtonRelease();
			Assert.Equal(0f, Time.timeScale);
			Assert.Equal(0.5f, GUIPause.PreTimeScale);
			pause.OnButtonRelease();
			Assert.Equal(0.5f, Time.timeScale);
			Assert.False(panel.activeSelf);
		}
	}
}
