/*
 * Tests buying the skill-cooldown halving from the pause menu. ButtonColdTimeHalf opens
 * GUIColdTimeHalf. Apply then either charges gold, when VersionControl.ShowTordaVexVersion is set,
 * or asks the store through Billing. Confirming halves the first hero's first skill reload.
 * Dispose puts back the two static flags the tests set, so they do not reach later tests in the
 * collection.
 */
using System;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class ColdTimeHalfTests : IDisposable {
	GameObject panel;
	ButtonPause pause;
	ButtonColdTimeHalf button;
	GUIColdTimeHalf gui;
	SkillData skill;
	float reload;

	public ColdTimeHalfTests()
	{
		Host.Reset();
		PlayerData.LoadPlayerData();
		// Billing.Requested is static, and BoughtFromTheStoreOnce counts its entries.
		Billing.Requested.Clear();
		TestScene.StartBattle(new int[]{0, 1});
		skill = ChaData.charaControls[0].Skills[0];
		reload = skill.ReloadTime;
		// A stage name other than the first stage keeps the halving button shown;
		// NoButtonOnTheFirstStage switches the name to hide it.
		new GameObject("Loader").AddComponent<LevelLoader>().stageName = "Level11";
		new GameObject("Store").AddComponent<FeedBackReceiver>();
		GUIManager gm = new GameObject("GUI").AddComponent<GUIManager>();
		button = Panels.Part<ButtonColdTimeHalf>(Panels.Panel<GUIPause>(gm, GUIManager.GUINames.GUIPause).gameObject);
		gui = Panels.Panel<GUIColdTimeHalf>(gm, GUIManager.GUINames.GUIColdTimeHalf);
		Panels.Wire(gm.gameObject, 9);
		panel = gui.gameObject;
		pause = new GameObject("Pause").AddComponent<ButtonPause>();
	}

	public void Dispose()
	{
		Billing.Paid = false;
		VersionControl.ShowTordaVexVersion = false;
	}

	// open the panel from the pause menu and press apply
	void Apply()
	{
		button.OnButtonRelease();
		Assert.True(panel.activeSelf);
		Assert.Equal("0,1,2", Panels.Shown(gui.ColdTimeString));
		Assert.True(gui.buttonReturn.gameObject.activeSelf);
		gui.buttonApply.OnButtonRelease();
	}

	[Fact]
	public void HalvingBoughtWithGold()
	{
		VersionControl.ShowTordaVexVersion = true;
		// With 500 left after confirming, the gold price here is 3000 - 500 = 2500.
		PlayerData.money = 3000;
		pause.OnButtonRelease();
		Assert.True(button.gameObject.activeSelf);
		Assert.True(button.Coldtimehalfimglock.activeSelf);
		Apply();
		Assert.Equal("3,4", Panels.Shown(gui.ColdTimeString));
		gui.buttonConfirm.OnButtonRelease();
		Assert.Equal(500, PlayerData.money);
		Assert.True(StateControl.UseColdTimeHalf);
		Assert.Equal(reload / 2, skill.ReloadTime);
		Assert.True(button.Coldtimehalfimgopen.activeSelf);
		Assert.False(button.Coldtimehalfimglock.activeSelf);
		Assert.False(panel.activeSelf);
		// A second pause press closes the pause menu and brings time back to normal speed.
		pause.OnButtonRelease();		//back to the battle
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void TooLittleGold()
	{
		VersionControl.ShowTordaVexVersion = true;
		// 1000 is below the 2500 price, so confirm stays hidden and the money is untouched.
		PlayerData.money = 1000;
		Apply();
		Assert.Equal("4,8", Panels.Shown(gui.ColdTimeString));
		Assert.False(gui.buttonConfirm.gameObject.activeSelf);
		gui.buttonCoinNoEnough.OnButtonRelease();
		Assert.False(panel.activeSelf);
		Assert.Equal(1000, PlayerData.money);
		Assert.False(StateControl.UseColdTimeHalf);
		button.OnButtonRelease();
		Assert.False(gui.buttonCoinNoEnough.gameObject.activeSelf);
		Assert.Equal("0,1,2", Panels.Shown(gui.ColdTimeString));
	}

	[Fact]
	public void BoughtFromTheStoreOnce()
	{
		PlayerData.money = 3000;
		// Without ShowTordaVexVersion, apply goes to the store, and Billing.Paid is still false
		// here.
		Apply();			//the store answers "not paid": the panel closes
		Assert.Equal(new[]{(int)ExtraCPAbility.ColdTimeHalf}, Billing.Requested);
		Assert.False(panel.activeSelf);
		Assert.False(StateControl.UseColdTimeHalf);
		Billing.Paid = true;
		Apply();
		Assert.Equal("3,4", Panels.Shown(gui.ColdTimeString));
		gui.buttonConfirm.OnButtonRelease();
		Assert.Equal(reload / 2, skill.ReloadTime);
		Assert.Equal(3000, PlayerData.money);
		// A third apply adds no store request, so the count stays at the two made before.
		Apply();			//already used: nothing more
		Assert.Equal(2, Billing.Requested.Count);
		Assert.Equal("0,1,2", Panels.Shown(gui.ColdTimeString));
		gui.buttonReturn.OnButtonRelease();
		Assert.False(panel.activeSelf);
	}

	[Fact]
	public void NoButtonOnTheFirstStage()
	{
		LevelLoader.instance.stageName = "First0000";
		GUICamera.ShowGUI(GUIManager.GUINames.GUIPause);
		Assert.False(button.gameObject.activeSelf);
	}
}
