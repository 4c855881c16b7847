//-------------------------------------------------------------------------
/// <summary>
/// 道具圖示置放在物品欄時的顯示
/// 紀錄道具的細節屬性
/// </summary>
//-------------------------------------------------------------------------
using UnityEngine;

/// <summary>
/// This inventory icon holds one IItemData and redraws itself from it. While item is null, the icon
/// counts as empty: its drag is disabled and its property sprites are hidden. The drop, change and
/// select listeners are plain delegate fields, all cleared in OnDestroy.
/// </summary>
public class ItemIcon : DraggableIconButton, IWarehouseIcon
{
	/// <summary> 道具圖示的類型 </summary>
	public enum ItemState
	{
		wearing = 0,
		inBag,
		inStore,
		inSlot,
	}

    public delegate void ItemDropEvent(ItemIcon itemIcon);

    // drop icon to slot event
    public ItemDropEvent dropEvent = null;

    // changeItem event
    public delegate void ItemChangedEvent(ItemIcon itemIcon);

    public delegate void ItemSelectedEvent(ItemIcon itemIcon);

    public ItemChangedEvent changedEvent = null;

    public ItemSelectedEvent selectedEvent = null;

	/// <summary> 道具圖示的類型 </summary>
	public ItemState itemState = ItemState.wearing;

    /// <summary>
    /// Reports Nothing for an empty icon, so callers can test the type without a null check.
    /// </summary>
    public ItemTable.ItemType ItemType
    {
        get { return item == null ? ItemTable.ItemType.Nothing : item.ItemType; }
    }

	/// <summary> 背包的頁數 </summary>
	private int intPageOfBag = 0;

	/// <summary> 倉庫的頁數 </summary>
	private int intPageOfWarehouse = 0;

	/// <summary> 道具顯示的順序(固定) </summary>
	private int intIndexInPage = 0;

	/// <summary> 包含資訊的道具 </summary>
	private IItemData item = null;

    /// <summary> 是否自動檢測允許拖曳 </summary>
    public bool autoCheckEnableDrag = true;
	
	public int PageOfBag { get { return intPageOfBag; } set { intPageOfBag = value; } }
	public int PageOfWarehouse { get { return intPageOfWarehouse; } set { intPageOfWarehouse = value; } }
	public int IndexInPage { get { return intIndexInPage; } set { intIndexInPage = value; } }
	public IItemData ItemData { get { return item; } }

    public ItemState State { get { return itemState; } }
	
	protected override void OnDestroy()
	{
		base.OnDestroy();
        item = null;
        dropEvent = null;
        changedEvent = null;
        selectedEvent = null;
	}
	
	/// <summary>
	/// The icon starts empty. Drag is then enabled according to booIsEmptyIcon as
	/// ChangeToEmptyState left it, and the selection highlight is hidden.
	/// </summary>
	protected override void Start ()
	{
        base.Start();

		ChangeToEmptyState();

        set_EnableDrag(!booIsEmptyIcon);

        base.HideSelected();
	}

    /// <summary>
    /// Only a PRESS on an unselected icon counts: it plays the click sound and selects the icon.
    /// Repeat presses and every other event are ignored.
    /// </summary>
    public override void ProcessInput(ref POINTER_INFO ptr)
    {
		if (ptr.evt != POINTER_INFO.INPUT_EVENT.PRESS)
        {
            return;
        }

		if (IsSelecting() == true)
        {
            return;
        }

        MenuSoundManager.instance.PlayMenuSound(MenuSoundType.click);
        set_Selected();
    }

    public override bool IsHavingData()
    {
        return (item != null);
    }

    /// <summary>
    /// selectedEvent fires before base.set_Selected runs.
    /// </summary>
    public override void set_Selected()
    {
        if (selectedEvent != null)
        {
            selectedEvent(this);
        }

        base.set_Selected();
    }
	
	/// <summary> 設定圖示的外觀 </summary>
	public override void ChangeToCurIcon()
    {
		// Uses the texture and frame IDs stored by ChangeItem. The item must be non-null here,
		// because its properties are drawn further down, so this should only run after ChangeItem
		// has set an item.
		ChangeIcon(intCurSpriteID, 0, intCurIconID);
		booIsEmptyIcon = false;

        // auto check
        if (autoCheckEnableDrag)
        {
            set_DragEnableByEmptyIcon();
        }
		
		item.ChangeIconProperty(properties);

        if (changedEvent != null)
        {
            changedEvent(this);
        }
    }
	
	/// <summary> 隱藏所有屬性圖案 </summary>
	private void HideAllPropertySprite()
    {
        properties.HideAll(true);
    }

    /// <summary>
    /// 置換道具
    /// </summary>
    /// <param name="itemData"> The item data.</param>
    public void ChangeItem(IItemData itemData)
    {
        // Passing null empties the slot, so ChangeItem(null) is how callers clear an icon.
        if(itemData == null)
        {
            ChangeToEmpty();
            return;
        }

		item = itemData;

		// The IDs are copied here so that ChangeToCurIcon can read them.
		intCurIconID = item.FrameID;
		intCurSpriteID = item.TextureID;
		intCurAniID = item.AniID;

        // Item types other than Equip, Props or the two skill kinds leave iconType as it was.
        if (item.ItemType == ItemTable.ItemType.Equip)
        {
            iconType = IconType.Equip;
        }
        else if (item.ItemType == ItemTable.ItemType.Props)
        {
            iconType = IconType.Props;
        }
        else if (item.ItemType == ItemTable.ItemType.ActiveSkill
            || item.ItemType == ItemTable.ItemType.PassiveSkill)
        {
            iconType = IconType.Skill;
        }

        ChangeToCurIcon();
    }
	
	/// <summary>
	/// Hides the properties, disables drag and drops the item reference. Unlike ChangeToCurIcon,
	/// this does not raise changedEvent.
	/// </summary>
	public void ChangeToEmpty()
	{
		ChangeToEmptyState();

        // hide all properties
        HideAllPropertySprite();
		booCurHideState = true;

        set_EnableDrag(false);

        item = null;
	}

    #region IWarehouseIcon Members
    /// <summary>
    /// Maps the interface member onto the inherited IsEmpty.
    /// </summary>
    bool IWarehouseIcon.IsEmpty
    {
        get { return IsEmpty; }
    }
    #endregion
}
