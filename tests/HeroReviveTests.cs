/*
 * Checks the revive offer a fallen hero gets in battle. Billing records each requested purchase,
 * and its Paid flag decides the store's answer. The constructor starts a two-hero battle on a
 * fresh data folder, adds the store receiver, and builds the revive panel with nine texts wired
 * in. Offers calls SetProcess sixty times and gathers every offer made into a sorted set. Dispose
 * resets Billing.Paid because the flag is static and would otherwise carry into other tests.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class HeroReviveTests : IDisposable {
	GUIHeroRevive gui;
	SpriteText[] texts;
	PCControl hero;

	public HeroReviveTests()
	{
		Host.Reset();
		Host.DataPath = System.IO.Directory.CreateTempSubdirectory().FullName;
		PlayerData.LoadPlayerData();
		Billing.Requested.Clear();
		TestScene.StartBattle(new int[]{0, 1});
		hero = ChaData.charaControls[1];
		new GameObject("Store").AddComponent<FeedBackReceiver>();
		GUIManager gm = new GameObject("GUI").AddComponent<GUIManager>();
		gui = Panels.Panel<GUIHeroRevive>(gm, GUIManager.GUINames.GUIExtraCPRevive);
		// Nine texts cover indexes 0 to 8, the highest the tests read.
		Panels.Wire(gm.gameObject, 9);
		texts = gui.HeroReviveString;
	}

	public void Dispose()
	{
		Billing.Paid = false;
	}

	[Fact]
	public void FallenHeroIsOfferedARevive()
	{
		Time.timeScale = 0.5f;
		// A hit equal to the HP fells the hero. That opens the panel, records the hero as control
		// and sets the time scale to 0.
		hero.Hit(hero.HP);
		Assert.Same(hero, GUIHeroRevive.control);
		Assert.Equal(0f, Time.timeScale);
		Assert.True(gui.gameObject.activeSelf);
		// Shown lists the indexes of active texts. For the offer, 7 and 8 hold its purchase and
		// description texts.
		Assert.Equal("0,1,7,8", Panels.Shown(texts));
		Assert.NotEqual(ExtraCPAbility.UnLockGoldMode, GUIHeroRevive.useCPNum);	//two heroes
		Assert.Equal(Text("PURCHASE"), texts[7].Text);
		Assert.Equal(Text("DESCRIBE"), texts[8].Text);
		gui.buttonExtraCPuse.OnButtonRelease();			//the store answers "not paid"
		// The store request carries the offer's enum value.
		Assert.Equal(new[]{(int)GUIHeroRevive.useCPNum}, Billing.Requested);
		Assert.Equal("3,6,7", Panels.Shown(texts));
		Assert.True(gui.buttonExtraCPFailure.gameObject.activeSelf);
		Assert.Equal(0, PlayerData.money);
		Assert.False(StateControl.UseColdTimeHalf || PlayerData.GoldDoubleFlag);
		gui.buttonExtraCPFailure.OnButtonRelease();
		Assert.True(hero.isDead);
		// Giving up restores the time scale in effect at the fall, 0.5 here, and clears control.
		Assert.Equal(0.5f, Time.timeScale);
		Assert.False(gui.gameObject.activeSelf);
		Assert.Null(GUIHeroRevive.control);
	}

	// the table's text of that kind for the offer made
	static string Text(string kind)
	{
		// The text ID is an enum name built from the offer, e.g. EXTRACP_BuyGold_PURCHASE for
		// BuyGold.
		return TextTable.get_UITextByID((TextTable.ID)Enum.Parse(typeof(TextTable.ID), "EXTRACP_" + GUIHeroRevive.useCPNum + "_" + kind));
	}

	// every offer SetProcess makes in the present state
	string Offers()
	{
		SortedSet<ExtraCPAbility> offers = new SortedSet<ExtraCPAbility>();
		for(int i=0 ; i<60 ; i++)
		{
			gui.buttonExtraCPuse.SetProcess();
			offers.Add(GUIHeroRevive.useCPNum);
		}
		return string.Join(",", offers);
	}

	[Fact]
	public void OfferLeavesOutWhatIsOwned()
	{
		hero.Hit(hero.HP);
		// With two heroes, UnLockGoldMode is never offered in these cases. ColdTimeHalf and
		// DoubleGold drop out while their flags are set, and BuyGold is offered in every case.
		Assert.Equal("ColdTimeHalf,DoubleGold,BuyGold", Offers());
		StateControl.UseColdTimeHalf = true;
		Assert.Equal("DoubleGold,BuyGold", Offers());
		PlayerData.GoldDoubleFlag = true;
		Assert.Equal("BuyGold", Offers());
		StateControl.UseColdTimeHalf = false;
		Assert.Equal("ColdTimeHalf,BuyGold", Offers());
		ChaData.charaControls = new PCControl[]{ChaData.charaControls[0]};	//one hero
		Assert.Equal("BuyGold,UnLockGoldMode", Offers());
		PlayerData.UnLockGodModeFlag = true;
		Assert.Equal("BuyGold", Offers());
		gui.buttonExtraCPcancel.OnButtonRelease();
		Assert.True(hero.isDead);
		// Cancelling restores 1, the scale this test had before the fall.
		Assert.Equal(1f, Time.timeScale);
		Assert.False(gui.gameObject.activeSelf);
	}

	[Fact]
	public void PaidOfferIsApplied()
	{
		Billing.Paid = true;
		SkillData skill = ChaData.charaControls[0].Skills[0];
		float reload = skill.ReloadTime;
		// Each offer is applied on a fresh fall, and Paid is set so the store confirms it.
		foreach(ExtraCPAbility offer in Enum.GetValues(typeof(ExtraCPAbility)))
		{
			GUIHeroRevive.HeroFall(hero);
			GUIHeroRevive.useCPNum = offer;
			gui.buttonExtraCPuse.OnButtonRelease();
			Assert.Equal("3,7,8", Panels.Shown(texts));
			Assert.Equal(Text("SUCCESS"), texts[8].Text);
			gui.buttonExtraCPConfirm.OnButtonRelease();
			Assert.False(gui.gameObject.activeSelf);
		}
		Assert.Equal(reload / 2, skill.ReloadTime);
		// The requests 1 to 4 are the offers' values in enum order, one per purchase.
		Assert.Equal(new[]{1, 2, 3, 4}, Billing.Requested);
		// Reloading from disk shows the purchases were saved: 3000 money and both flags set.
		PlayerData.LoadPlayerData();
		Assert.Equal(3000, PlayerData.money);
		Assert.True(PlayerData.GoldDoubleFlag);
		Assert.True(PlayerData.UnLockGodModeFlag);
	}
}
