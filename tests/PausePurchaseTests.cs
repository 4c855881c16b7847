/*
 * Covers the pause menu's three purchase buttons and their purchase panels. The constructor starts
 * a two-hero battle on a fresh data folder, names the stage Level11, and builds the pause panel
 * with the three buttons as parts. It also builds the three purchase panels, wires seven texts
 * into each text array, and sets money to 1000. Buy releases a pause button, checks that texts 0,
 * 1 and 3 show, then releases the use button and returns the texts shown after the store's answer.
 * Billing.Paid decides that answer and is reset in Dispose.
 */
using System;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class PausePurchaseTests : IDisposable {
	GUIManager gm;
	ButtonPauseExtraBuyGold buyGold;
	ButtonPauseExtraDoubleGold doubleGold;
	ButtonPauseExtraUnLockGod unLockGod;
	GUIExtraPauseCPBuyGold buy;
	GUIExtraPauseCPDoubleGold dbl;
	GUIExtraPauseCPUnLockGod god;

	public PausePurchaseTests()
	{
		Host.Reset();
		Host.DataPath = System.IO.Directory.CreateTempSubdirectory().FullName;
		PlayerData.LoadPlayerData();
		Billing.Requested.Clear();
		TestScene.StartBattle(new int[]{0, 1});
		// Any name but the first stage's keeps the purchase buttons visible; one test switches it
		// to First0000.
		new GameObject("Loader").AddComponent<LevelLoader>().stageName = "Level11";
		new GameObject("Store").AddComponent<FeedBackReceiver>();
		gm = new GameObject("GUI").AddComponent<GUIManager>();
		GameObject pausePanel = Panels.Panel<GUIPause>(gm, GUIManager.GUINames.GUIPause).gameObject;
		buyGold = Panels.Part<ButtonPauseExtraBuyGold>(pausePanel);
		doubleGold = Panels.Part<ButtonPauseExtraDoubleGold>(pausePanel);
		unLockGod = Panels.Part<ButtonPauseExtraUnLockGod>(pausePanel);
		buy = Panels.Panel<GUIExtraPauseCPBuyGold>(gm, GUIManager.GUINames.GUIExtraPauseBuyGold);
		dbl = Panels.Panel<GUIExtraPauseCPDoubleGold>(gm, GUIManager.GUINames.GUIExtraPauseDoubleGold);
		god = Panels.Panel<GUIExtraPauseCPUnLockGod>(gm, GUIManager.GUINames.GUIExtraPauseUnLockGod);
		Panels.Wire(gm.gameObject, 7);
		PlayerData.money = 1000;
	}

	public void Dispose()
	{
		Billing.Paid = false;
	}

	// open a purchase from the pause menu and use it; the texts shown with the store's answer
	string Buy(Component button, Component use, SpriteText[] texts)
	{
		// SendMessage calls OnButtonRelease by name, so the one helper works for all three button
		// types.
		button.SendMessage("OnButtonRelease");
		Assert.Equal("0,1,3", Panels.Shown(texts));
		use.SendMessage("OnButtonRelease");
		return Panels.Shown(texts);
	}

	[Fact]
	public void PurchasesNotPaid()
	{
		GUICamera.ShowGUI(GUIManager.GUINames.GUIPause);
		Assert.True(doubleGold.Extradoublegoldimglock.activeSelf);
		Assert.True(unLockGod.Extraunlockgodimglock.activeSelf);
		// Unpaid, each purchase ends with texts 2 and 6 shown, and Billing records the three
		// requests in order.
		Assert.Equal("2,6", Buy(buyGold, buy.buttonexusebuygold, buy.ExCPBuyGoldString));
		buy.buttonexconfirmbuygold.OnButtonRelease();
		Assert.False(gm.panels[GUIManager.GUINames.GUIExtraPauseBuyGold].activeSelf);
		Assert.Equal("2,6", Buy(doubleGold, dbl.buttonexusedoublegold, dbl.ExCPDoubleGoldString));
		dbl.buttonexconfirmdoublegold.OnButtonRelease();
		Assert.Equal("2,6", Buy(unLockGod, god.buttonexuseunlockgod, god.ExCPUnlockGodString));
		god.buttonexconfirmunlockgod.OnButtonRelease();
		Assert.Equal(new[]{ExtraCPAbility.BuyGold, ExtraCPAbility.DoubleGold, ExtraCPAbility.UnLockGoldMode}, Billing.Requested.ConvertAll(p => (ExtraCPAbility)p));
		Assert.Equal(1000, PlayerData.money);
		Assert.False(PlayerData.GoldDoubleFlag);
		Assert.False(PlayerData.UnLockGodModeFlag);
		buyGold.OnButtonRelease();			//open again, cancel
		// On reopening, the confirm button from the last result is hidden again and the first
		// texts show.
		Assert.False(buy.buttonexconfirmbuygold.gameObject.activeSelf);
		Assert.Equal("0,1,3", Panels.Shown(buy.ExCPBuyGoldString));
		buy.buttonexcancelbuygold.OnButtonRelease();
		Assert.False(gm.panels[GUIManager.GUINames.GUIExtraPauseBuyGold].activeSelf);
	}

	[Fact]
	public void PaidPurchasesAreSaved()
	{
		GUICamera.ShowGUI(GUIManager.GUINames.GUIPause);
		Billing.Paid = true;
		// Paid purchases end with texts 2 and 5 shown instead of 2 and 6.
		Assert.Equal("2,5", Buy(buyGold, buy.buttonexusebuygold, buy.ExCPBuyGoldString));
		Assert.Equal("2,5", Buy(doubleGold, dbl.buttonexusedoublegold, dbl.ExCPDoubleGoldString));
		Assert.Equal("2,5", Buy(unLockGod, god.buttonexuseunlockgod, god.ExCPUnlockGodString));
		// After buying, the pause buttons show their open images instead of the lock images.
		Assert.True(doubleGold.Extradoublegoldimgopen.activeSelf);
		Assert.False(unLockGod.Extraunlockgodimglock.activeSelf);
		PlayerData.LoadPlayerData();
		// 1000 plus the bought gold reloads as 4000, so BuyGold adds 3000, the same amount as in
		// the revive test.
		Assert.Equal(4000, PlayerData.money);
		Assert.True(PlayerData.GoldDoubleFlag);
		Assert.True(PlayerData.UnLockGodModeFlag);
	}

	[Fact]
	public void NoButtonsOnTheFirstStageOrWithoutTheirSwitch()
	{
		// The switch is read when the pause GUI is shown. Turned back on afterwards, the
		// double-gold button still stays hidden.
		VersionControl.Ver_DoubleGold = false;
		GUICamera.ShowGUI(GUIManager.GUINames.GUIPause);
		VersionControl.Ver_DoubleGold = true;
		Assert.False(doubleGold.gameObject.activeSelf);
		Assert.True(buyGold.gameObject.activeSelf);
		GUICamera.DisableGUI(GUIManager.GUINames.GUIPause);
		// On stage First0000 neither the buy-gold button nor the unlock-god button is shown.
		LevelLoader.instance.stageName = "First0000";
		GUICamera.ShowGUI(GUIManager.GUINames.GUIPause);
		Assert.False(buyGold.gameObject.activeSelf || unLockGod.gameObject.activeSelf);
	}
}
