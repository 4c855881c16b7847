/*
 * Checks the props bar and skill bar built from ItemIcons, as the menu uses them with the bag. The
 * constructor loads the skill and equipment tables and gives the one PC two active skills and one
 * passive skill, with -1 for an empty entry. Bar builds a manager over three icons while its
 * object is inactive, and drop boards are added only for slot bars. Press feeds a touch through
 * UIManager, and Drop calls the slot's drop board directly, which moves an icon's item into that
 * slot.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class ItemSlotsTests {
	MenuDataCenter mdc;

	public ItemSlotsTests() {
		Host.Reset();
		var t = new GameObject("ttt");
		t.AddComponent<ActiveSkillTable>().Load(); t.AddComponent<PassiveSkillTable>().Load();
		t.AddComponent<EquipmentTable>().Load();
		PlayerData.PCList = new List<PC> { new PC { ChaID = 0, ActiveSkills = new[] { 0, 1, -1 }, PassiveSkills = new[] { 0, -1, -1 } } };
		mdc = new GameObject("MenuDataCenter").AddComponent<MenuDataCenter>();
	}

	// A bar as a scene holds it: the manager, its iconParent of ItemIcons, a drop board under each.
	static T Bar<T>(ItemIcon.ItemState state, bool boards) where T : ItemIconManager {
		var go = new GameObject("bar"); go.SetActive(false);
		var parent = new GameObject("icons"); parent.transform.parent = go.transform;
		for (int i = 0; i < 3; i++) {
			var icon = new GameObject("icon" + i); icon.transform.parent = parent.transform;
			icon.AddComponent<ItemIcon>();
			if (boards) { var b = new GameObject("board"); b.transform.parent = icon.transform; b.AddComponent<ItemSlotDropBoard>(); }
		}
		// The fields are set before activation, so the manager has iconParent and state when it
		// wakes.
		var m = go.AddComponent<T>(); m.iconParent = parent; m.state = state;
		go.SetActive(true);
		return m;
	}

	static void Press(ItemIcon i) { UIManager.Touch(i, POINTER_INFO.INPUT_EVENT.PRESS); }
	static void Drop(ItemIcon icon, ItemIcon slot) { slot.GetComponentInChildren<ItemSlotDropBoard>().OnDrop(icon); }

	[Fact]
	public void BagItemsGoIntoThePropsBar() {
		var bag = Bar<ItemIconManager>(ItemIcon.ItemState.inBag, false).get_Icons();
		var bar = Bar<PropsSlotManager>(ItemIcon.ItemState.inSlot, true); var slots = bar.get_Icons();
		Host.Frame();
		Assert.True(bag[0].IsEmpty); Assert.False(bag[0].IsDragEnabled);
		// Three items go into the bag, and bag icon i shows item i.
		foreach (int id in new[] { 900000, 920000, 100000 }) mdc.playerItemBag.add_ItemToBag(EquipmentTable.get_Equip(id));
		for (int i = 0; i < 3; i++) bag[i].ChangeItem(mdc.playerItemBag.items[i]);
		bar.UpdateSlot(mdc);
		// the menu's listeners: place the bag item, or swap it with the slot's
		bar.dropItemEvent = (b, s) => s.ChangeItem(b.ItemData);
		bar.changeItemWithBagEvent = (b, s) => { var o = s.ItemData; s.ChangeItem(b.ItemData); b.ChangeItem(o); };
		var items = mdc.playerItemBag.items;

		int sounds = MenuSoundManager.instance.playCount;
		// A second press on the same icon plays no further sound, one in all. Pressing another
		// icon then deselects the first.
		Press(bag[0]); Press(bag[0]);
		Assert.True(bag[0].IsSelecting()); Assert.Equal(sounds + 1, MenuSoundManager.instance.playCount);
		Press(bag[1]);
		Assert.False(bag[0].IsSelecting());

		Drop(bag[0], slots[0]);
		// Dropping a bag item on slot 0 stores it in PropsSlot[0], and the slot's iconFrameID
		// becomes 40.
		Assert.Same(items[0], mdc.PropsSlot[0]); Assert.Equal(40, slots[0].iconFrameID);
		// Dropping onto a filled slot swaps the items: the slot takes items[1] and the bag icon
		// gets items[0].
		Drop(bag[1], slots[0]);
		Assert.Same(items[1], mdc.PropsSlot[0]); Assert.Same(items[0], bag[1].ItemData);
		// Dropping from slot 0 onto slot 2 moves items[1] into PropsSlot[2].
		Drop(slots[0], slots[2]);
		Assert.Same(items[1], mdc.PropsSlot[2]); Assert.Same(items[1], slots[2].ItemData);
		bar.RemoveItemInSlot(0);
		Assert.Null(mdc.PropsSlot[0]); Assert.True(slots[0].IsEmpty);
	}

	[Fact]
	public void SkillBarFollowsTheHeroSkipsLockedSlotsAndChecksUseByReference() {
		var bag = Bar<ItemIconManager>(ItemIcon.ItemState.inBag, false).get_Icons();
		var bar = Bar<SkillSlotManager>(ItemIcon.ItemState.inSlot, true); var slots = bar.get_Icons();
		Host.Frame();
		var hero = mdc.CharacterInfo[0];
		// ChangeCharacterData shows the hero's active skills, and RefreshSkills switches the bar
		// to passives.
		bar.ChangeCharacterData(hero);
		Assert.Same(ActiveSkillTable.get_ActiveSkill(1), slots[1].ItemData);
		bar.RefreshSkills(ItemTable.ItemType.PassiveSkill);
		Assert.Same(PassiveSkillTable.get_PassiveSkill(0), slots[0].ItemData);

		// a bag skill goes to the list of its own type, whatever the bar shows
		bag[0].ChangeItem(ActiveSkillTable.get_ActiveSkill(4));
		bar.AddSkillToEmptySlot(bag[0]);
		// While the bar shows passives, the active skill goes to ActiveSkills[1], which becomes 4.
		Assert.Equal(4, PlayerData.PCList[0].ActiveSkills[1]);
		Assert.True(bar.CheckUsingState(bag[0]));
		bag[1].ChangeItem(new PassiveSkill { ID = 0 });
		// CheckUsingState compares by reference. A new PassiveSkill with ID 0 is not the table's
		// instance, so it counts as not in use.
		Assert.False(bar.CheckUsingState(bag[1]));

		slots[0].StopInput();
		bag[1].ChangeItem(PassiveSkillTable.get_PassiveSkill(3));
		Drop(bag[1], slots[0]);
		bar.RemoveItemInSlot(0);
		// With slot 0's input stopped, neither the drop nor the removal changes PassiveSkills.
		Assert.Equal(new[] { 0, -1, -1 }, PlayerData.PCList[0].PassiveSkills);
	}
}
