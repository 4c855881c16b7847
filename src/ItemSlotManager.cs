/*
 * This slot bar is built on the item icon group. Dropping an icon on slot N forwards both that
 * icon and the slot's icon to dropItemEvent. Removing an item empties the slot icon. The listeners
 * are cleared on disable, so they must be assigned again each time the object is re-enabled.
 */
using UnityEngine;

public class ItemSlotManager : ItemIconManager
{
	public delegate void DropItemDelegate(ItemIcon itemIconInBag, ItemIcon ItemIconInSlot);
	public delegate void ChangeItemWithBagDelegate(ItemIcon itemIconInBag, ItemIcon ItemIconInSlot);
    // 這兩個事件是處理道具欄之間的事件
	public DropItemDelegate dropItemEvent = null;
	public ChangeItemWithBagDelegate changeItemWithBagEvent = null;

    protected virtual void OnDisable()
	{
        dropItemEvent = null;
        changeItemWithBagEvent = null;
	}

	/// <summary> 道具掉到道具欄了 </summary>
	/// <param name="itemIcon">The item.</param>
	public virtual void DropItemToSlot(ItemIcon itemIcon, int slotIndex)
    {
        // With no listener, nothing happens and slotIndex is never used. With a listener set,
        // slotIndex must fall in the range of itemIcons.
        if (null != dropItemEvent)
        {
            dropItemEvent(itemIcon, itemIcons[slotIndex]);
        }
	}
	
	/// <summary> 將道具欄的技能拿掉 </summary>
	/// <param name="slotIndex">道具欄的編號</param>
	public virtual void RemoveItemInSlot(int slotIndex)
	{
        itemIcons[slotIndex].ChangeToEmpty();
	}

    public IItemData Get_SlotData(int slotIndex)
    {
        return itemIcons[slotIndex].ItemData;
    }
}
