/*
 * Walks the GM menu through Host's recorded GUI. Host.Drawn holds entries such as "Button:…",
 * "Box:…" and "Label:…", and clicks and typed text are fed in before the next frame. The
 * constructor builds the menu scene with a fresh data folder, one PC, empty collection lists and
 * the GM switch off. Click always runs a frame after pressing, so Drawn reflects the result. Type
 * fills a text field by index first. The tests check that each tab changes money, bag,
 * achievements, stage or settings, and that bad input is refused with a message.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class GMCommandTests {
	/// <summary>
	/// These are the menu's exact button captions for setting money and for giving an item by ID.
	/// </summary>
	const string Money = "I think this number is better", Give = "I'll get whatever I want";
	MenuDataCenter mdc;

	// The menu scene: MenuDataCenter, the loader, GMCommand with its BG child and two windows.
	public GMCommandTests() {
		Host.Reset();
		Host.DataPath = Path.Combine(Path.GetTempPath(), "gm" + Path.GetRandomFileName());
		new GameObject("ttt").AddComponent<EquipmentTable>().Load();
		PlayerData.LoadPlayerData();
		PlayerData.PCList = new List<PC> { new PC() };
		// The four collection lists are static, so they are emptied here to keep items from other
		// tests out of the counts.
		foreach (var l in new[] { AchievementManager.weapon, AchievementManager.armor, AchievementManager.gloves, AchievementManager.decoration }) l.Clear();
		GMCommand.GMCommandEnabled = false;
		var d = new GameObject("MenuDataCenter"); d.tag = "MenuDataCenter";
		mdc = d.AddComponent<MenuDataCenter>();
		new GameObject("LevelLoader").AddComponent<LevelLoader>();
		var gm = new GameObject("GM");
		new GameObject("BG").transform.parent = gm.transform;
		var c = gm.AddComponent<GMCommand>();
		c.stageGMCommand = gm.AddComponent<StageSelectGMInfo>();
		c.equipCollectionInfo = gm.AddComponent<GMEquipCollectionInfo>();
		Host.Frame();
	}

	static void Click(string label) { Host.ClickButton(label); Host.Frame(); }
	/// <summary>
	/// Substring(7) removes the seven-character "Button:" prefix. That gives the full caption of
	/// the first drawn button that starts with the given text, and that button is clicked.
	/// </summary>
	static void ClickStarting(string start) { Click(Host.Drawn.Find(s => s.StartsWith("Button:" + start)).Substring(7)); }
	static void Type(int field, string text, string button) { Host.TypeText(field, text); Click(button); }
	static bool Shows(string s) => Host.Drawn.Contains(s);

	[Fact]
	public void GMMenuTabsChangeTheGameData() {
		// The first G press draws nothing and the second shows the ShowGMCommand button.
		Host.PressKey(KeyCode.G); Host.Frame();
		Assert.Empty(Host.Drawn);
		Host.PressKey(KeyCode.G); Host.Frame();
		Assert.Equal(new[] { "Button:ShowGMCommand" }, Host.Drawn);
		Click("ShowGMCommand");
		Click("GM Menu");
		Click("ON/OFF");
		Assert.True(GMCommand.GMCommandEnabled && FPSDisplay.displayFPS);

		Click("GM Menu 2");
		Type(0, "1234", Money);
		Assert.Equal(1234, PlayerData.money);
		Type(1, "100000", Give);
		Assert.True(Shows("Box:OKOK, I have already put it in your bag."));
		Assert.Equal(new[] { 100000 }, AchievementManager.weapon);
		// A props slot and an equip ID are filled first. This lets the take-away button be seen to
		// empty the bag and the slot and reset the equipment to -1, while money stays 1234.
		mdc.PropsSlot[0] = mdc.playerItemBag.items[0];
		PlayerData.PCList[0].EquipID[0] = 100000;
		ClickStarting("TAKE EVERYTHING AWAY");
		Assert.True(mdc.playerItemBag.items.Count == 0 && mdc.PropsSlot[0] == null && PlayerData.PCList[0].EquipID[0] == -1);
		Assert.Equal(1234, PlayerData.money);
		Type(2, "305", "Set");
		Assert.Equal(305, PlayerData.passedStage);
		SystemData.music = false;
		Click("Set Default System Setting");
		Assert.True(SystemData.music);

		Click("GM Menu 3");
		ClickStarting("ALL ACHIEVEMENT GET!");
		Assert.True(AchievementManager.IsCompleted(1) && AchievementManager.IsCompleted(5));
		ClickStarting("CLEAR ALL ACHIEVEMENT.");
		Assert.False(AchievementManager.IsCompleted(1));

		Click("Stage");
		Type(0, "Level0102", "Go to this stage");
		Assert.Equal("Level0102", LevelLoader.instance.stageName);
		// Going to a stage sets the loader's stageName and loads the battle scene once.
		Assert.Equal(new[] { LevelLoader.BattleScene }, Host.LoadedLevels);

		Click("Achievement");
		// The window still lists 100000 after the bag was emptied, because the weapon collection
		// list was not cleared.
		Assert.True(Shows("Window:Acievement Info") && Shows("Label:1 / 4") && Shows("Label:1 : 100000"));
		// After HideGM one more frame passes before only the ShowGMCommand button is drawn.
		Click("HideGM"); Host.Frame();
		Assert.Equal(new[] { "Button:ShowGMCommand" }, Host.Drawn);
	}

	[Fact]
	public void RefusedInputsShowTheirMessagesAndAFullBagStillCountsTheItem() {
		Click("ShowGMCommand"); Click("GM Menu 2");
		PlayerData.money = 50;
		// Non-numeric money is refused and money stays at 50.
		Type(0, "abc", Money);
		Assert.True(Shows("Box:FAILED: Oops! I think I can't agree with this number.") && PlayerData.money == 50);
		Type(1, "abc", Give);
		Assert.True(Shows("Box:FAILED: I said, \"Item ID\". Try again."));
		Type(1, "123", Give);
		Assert.True(Shows("Box:FAILED: I don't have this item. Try another."));

		mdc.playerItemBag.capacity = 1;
		Type(1, "900000", Give);	// props: into the bag, not collected
		Type(1, "200000", Give);
		// With capacity 1 the props item fills the bag, so the armour item is refused as a full
		// bag.
		Assert.True(Shows("Box:FAILED: Looks like your bag is full! Don't be so greedy."));
		Type(1, "200000", Give);
		// After both tries the bag holds only the props item, and 200000 is in the armor list
		// once.
		Assert.Single(mdc.playerItemBag.items);
		Assert.Equal(new[] { 200000 }, AchievementManager.armor);

		Click("Achievement");
		// The window counts the armour item that never reached the bag.
		Assert.True(Shows("Label:0 / 4") && Shows("Label:1 / 2") && Shows("Label:1 : 200000"));
	}
}
