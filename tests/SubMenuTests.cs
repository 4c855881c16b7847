/*
 * Exercises the main menu's sub-menu entry buttons in a scene built in code. The constructor
 * resets the Host and the static VersionControl settings before each test. Build assembles the
 * entries and sub-menus, and Touch feeds pointer events to one entry. The assertions read the
 * Host's records of loaded levels and opened URLs, LevelLoader.defaultSubMenuID and the shared
 * MessageBox. Tests that change a static switch set it back at their end.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using Entry = GoToSubMenuButton.SubMenuList;
using Evt = POINTER_INFO.INPUT_EVENT;

/// <summary>
/// Tests in one xUnit collection run one at a time, which the static VersionControl settings and
/// the shared Host need.
/// </summary>
[Collection("engine")]
public class SubMenuTests {
	Dictionary<Entry, GoToSubMenuButton> buttons = new Dictionary<Entry, GoToSubMenuButton>();
	/// <summary>
	/// Handed to the manager as its subMenuIcons in Build, so the tests read the same icon objects
	/// it selects.
	/// </summary>
	SubMenuIcon[] icons = new SubMenuIcon[3];
	MessageBox box;

	public SubMenuTests() {
		Host.Reset();
		new GameObject("ttt").AddComponent<TextTable>().Load();
		VersionControl.VersionType = VersionControl.VersionList.TW;
		VersionControl.PrivacyPolicyType = 0;
		VersionControl.Ver_BuyGoldSwitch = VersionControl.ShowPrivacyPolicy = VersionControl.ShowCompanyWeb = true;
		box = new GameObject("MessageBox").AddComponent<MessageBox>();
	}

	// The main menu: a LevelLoader, every SubMenuList entry under a SelectableTwoStateManager,
	// a SubMenuIconManager with three sub-menus and their icons.
	void Build(int defaultSubMenuID) {
		new GameObject("LevelLoader").AddComponent<LevelLoader>().defaultSubMenuID = defaultSubMenuID;
		// Kept inactive while the parts are added and wired, so their Unity start-up callbacks run
		// only on SetActive(true), with every field already set.
		var root = new GameObject("Menu"); root.SetActive(false);
		var entries = new GameObject("Entries"); entries.transform.parent = root.transform;
		entries.AddComponent<SingleSelectionController>(); entries.AddComponent<SelectableTwoStateManager>();
		foreach (Entry e in System.Enum.GetValues(typeof(Entry))) {
			var go = new GameObject(e.ToString()); go.transform.parent = entries.transform;
			var b = buttons[e] = go.AddComponent<GoToSubMenuButton>(); b.subMenu = e;
			b.superIconSprite = go.AddComponent<SimpleSprite>();
			new GameObject("label").AddComponent<SpriteText>().transform.parent = go.transform;
		}
		var sub = new GameObject("SubMenus"); sub.transform.parent = root.transform;
		sub.AddComponent<SingleSelectionController>(); var m = sub.AddComponent<SubMenuIconManager>();
		m.subMenus = new MenuManager[3]; m.subMenuIcons = icons;
		for (int i = 0; i < 3; i++) {
			var menu = new GameObject("menu" + i); menu.transform.parent = sub.transform;
			m.subMenus[i] = menu.AddComponent<MenuManager>();
			icons[i] = new GameObject("icon" + i).AddComponent<SubMenuIcon>();
			icons[i].transform.parent = sub.transform; icons[i].targetMenu = menu;
		}
		root.SetActive(true);
		// One frame lets the components finish starting up before a test asserts anything.
		Host.Frame();
	}

	void Touch(Entry e, params Evt[] evts) {
		// Events reach the button in the order given, so PRESS then RELEASE makes a full click.
		foreach (var v in evts) UIManager.Touch(buttons[e], v);
	}
	const Evt PRESS = Evt.PRESS, RELEASE = Evt.RELEASE;

	[Fact]
	public void EntriesOpenTheirMenusAndTheAskedSubMenuComesIn() {
		Build(2);
		Assert.True(icons[2].IsSelecting());
		Assert.Equal(0, LevelLoader.instance.defaultSubMenuID);
		Touch(Entry.Hero, PRESS, RELEASE);
		Assert.Equal(new List<string> { "Menu" }, Host.LoadedLevels);
		Assert.Equal((int)Entry.Hero, LevelLoader.instance.defaultSubMenuID);
		Touch(Entry.SmallMap, PRESS, RELEASE);
		Assert.False(buttons[Entry.Hero].IsSelecting());
		Assert.Equal((int)Entry.SmallMap, LevelLoader.instance.defaultSubMenuID);
		Touch(Entry.CompanyWeb, PRESS, RELEASE);
		Assert.Single(Host.OpenedURLs);
		buttons[Entry.Equip].DisableButton();
		Touch(Entry.Equip, PRESS, RELEASE);
		// Hero and SmallMap each loaded a level and CompanyWeb opened one URL, so 2 + 1 = 3 shows
		// that the disabled Equip added nothing.
		Assert.Equal(3, Host.LoadedLevels.Count + Host.OpenedURLs.Count);	// it takes no more input
		Assert.Equal(0.6f, buttons[Entry.Equip].superIconSprite.color.a);
		Assert.Equal(0.7f, buttons[Entry.Equip].GetComponentInChildren<SpriteText>().color.r);
	}

	[Fact]
	public void ReleaseOffCancelsAndSwitchedOffEntriesAreHidden() {
		VersionControl.Ver_BuyGoldSwitch = false;
		Build(0);
		Assert.True(icons[0].IsSelecting());
		Assert.False(buttons[Entry.Money].gameObject.activeSelf);
		// Pressing, sliding off the button and then releasing must not count as a click.
		Touch(Entry.Equip, PRESS, Evt.RELEASE_OFF, RELEASE);
		Assert.Empty(Host.LoadedLevels);
		// Restored because VersionControl is static and the other tests read it.
		VersionControl.Ver_BuyGoldSwitch = true;
	}

	[Fact]
	public void PrivacyPolicyShowsTheMessageOfItsTypeOrOpensThePage() {
		Build(0);
		// The expected text IDs, indexed by PrivacyPolicyType.
		int[] texts = { 240, 239, 241, 242 };
		for (int type = 0; type < 4; type++) {
			VersionControl.PrivacyPolicyType = type;
			Touch(Entry.PrivacyPolicy, PRESS, RELEASE);
			Assert.Equal(TextTable.get_UITextByID(texts[type]), box.ShownText);
			// Closes the box before the next type is tried.
			box.PressOK();
		}
		Assert.Empty(Host.OpenedURLs);
		// Outside TW the entry shows no message and opens the page instead.
		VersionControl.VersionType = VersionControl.VersionList.Global;
		Touch(Entry.PrivacyPolicy, PRESS, RELEASE);
		Assert.Equal("", box.ShownText);
		Assert.Single(Host.OpenedURLs);
		VersionControl.VersionType = VersionControl.VersionList.TW; VersionControl.PrivacyPolicyType = 0;
	}
}
