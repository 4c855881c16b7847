using System.Collections.Generic;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class MapButtonsTests {
	BigMapButton[] regions = new BigMapButton[6];	// [r]: region r's button
	MessageBox box;
	List<int> battles = new List<int>();

	// The big map scene: its region buttons in one selection group, a MessageBox, a FeedBackReceiver.
	public MapButtonsTests() {
		Host.Reset();
		new GameObject("ttt").AddComponent<TextTable>().Load();
		VersionControl.Use50MBVersion = VersionControl.ShowTordaVexVersion = false;
		VersionControl.Ver_OpenBigMap = true;
		Billing.Paid = false; Billing.Requested.Clear();
		new GameObject("LevelLoader").AddComponent<LevelLoader>();
		box = new GameObject("MessageBox").AddComponent<MessageBox>();
		new GameObject("FeedBackReceiver").AddComponent<FeedBackReceiver>();
		var map = new GameObject("BigMap"); map.SetActive(false);
		var group = map.AddComponent<SingleSelectionController>();
		for (int r = 2; r <= 5; r++) {
			var go = new GameObject("Region" + r); go.transform.parent = map.transform;
			var b = regions[r] = go.AddComponent<BigMapButton>();
			b.neededMapID = BigMapMenuManager.LastStageOf(r - 1);
			b.selectionController = group; group.Add_Button(b);
			int region = r; b.goBattleEvent = () => battles.Add(region);
		}
		map.SetActive(true);
	}

	void Enter(int passedStage) {
		PlayerData.passedStage = passedStage;
		for (int r = 2; r <= 5; r++) regions[r].SetMapState();
	}

	void Press(int r) { UIManager.Touch(regions[r], POINTER_INFO.INPUT_EVENT.PRESS); }

	[Fact]
	public void PressingRegionsGoesToBattleOrBuysTheNextRegion() {
		Enter(205);	// every stage of region 2 open, its last not passed
		Assert.False(regions[2].IsLocked);
		Assert.True(regions[3].IsLocked);
		Press(2);
		Assert.Empty(battles);	// the first press selects
		Press(2);
		Assert.Equal(new[] { 2 }, battles);
		Press(3); Press(3);
		Assert.Equal(TextTable.get_UITextByID(226), box.ShownText);
		Assert.Equal(MessageWindowType.YesNo, box.ShownType);
		box.PressNo();
		Assert.Equal("", box.ShownText);
		Press(3); box.PressYes();	// the store answers not paid
		Assert.Equal(TextTable.get_UITextByID(105), box.ShownText);
		Assert.Equal(205, PlayerData.passedStage);
		box.PressOK();
		Billing.Paid = true;
		Press(3); box.PressYes();
		Assert.Equal(TextTable.get_UITextByID(227), box.ShownText);
		Billing.Paid = false;
		Assert.Equal(305, PlayerData.passedStage);
		Assert.False(regions[3].IsLocked);
		Assert.True(regions[3].properties.hidden[(int)PropertySprite.IconProperty.lockedState]);
		Assert.Equal(new List<int> { 6, 6 }, Billing.Requested);
		box.PressOK();
		Press(3);
		Assert.Equal(new[] { 2, 3 }, battles);
		// the small map: its stage buttons, locked until their needed stage is passed, one selected at a time
		var small = new GameObject("SmallMap"); small.AddComponent<SingleSelectionController>();
		for (int i = 0; i < 3; i++) {
			var go = new GameObject("stage"); go.transform.parent = small.transform;
			go.AddComponent<SmallMapButton>().neededMapID = 301 + i;
		}
		var m = small.AddComponent<SmallMapButtonManager>(); m.Initailize();
		PlayerData.passedStage = 302;
		foreach (var b in m.mapButtons) b.SetMapState();
		Assert.Equal(new[] { false, false, true }, System.Array.ConvertAll(m.mapButtons, b => b.IsLocked));
		Assert.Equal(new[] { true, true, false }, System.Array.ConvertAll(m.mapButtons, b => b.properties.hidden[(int)PropertySprite.IconProperty.lockedState]));
		var p = new POINTER_INFO { evt = POINTER_INFO.INPUT_EVENT.PRESS };
		m.mapButtons[0].ProcessInput(ref p); m.mapButtons[2].ProcessInput(ref p); m.mapButtons[2].ProcessInput(ref p);
		Assert.False(m.mapButtons[0].IsSelecting());
		Assert.True(m.mapButtons[2].IsSelecting());
		Assert.Equal(new[] { 2, 3 }, battles);
		Assert.Equal("", box.ShownText);
	}

	[Fact]
	public void OnlyTheNextRegionOpensWhenTheCurrentOneIsAllOpen() {
		Enter(206);	// the last stage of region 2 passed: region 3 is the newest, not all open
		Assert.False(regions[3].IsLocked);
		regions[4].UseItemMallOpenNextStage();
		Assert.Equal(TextTable.get_UITextByID(225), box.ShownText);
		box.PressOK();
		Enter(205);	// region 4 is not the next region
		regions[4].UseItemMallOpenNextStage();
		Assert.Equal(TextTable.get_UITextByID(225), box.ShownText);
		box.PressOK();
		regions[3].UseItemMallOpenNextStage();
		Assert.Equal(TextTable.get_UITextByID(227), box.ShownText);
		Assert.Equal(305, PlayerData.passedStage);
		box.PressOK();
		Enter(0);	// a new player is in region 1, on small map 4
		BigMapMenuManager.curSmallMapID = 1;
		LevelLoader.instance.Load_SmallmapMenuForItemMall(4);
		regions[3].UseItemMallOpenAllPoints();	// every stage of region 2, then the small map open reloads
		Assert.Equal(205, PlayerData.passedStage);
		box.PressOK();
		Assert.Equal(new List<string> { "Menu", "Menu" }, Host.LoadedLevels);
		Assert.Equal(4, BigMapMenuManager.curSmallMapID);
	}
}
