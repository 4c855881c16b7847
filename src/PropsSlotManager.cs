/*
 * This props slot bar keeps MenuDataCenter.PropsSlot in step with its icons. UpdateSlot must run
 * before any drop or removal, because those steps write to the data center it stores. OnDisable
 * clears that reference again.
 */
using UnityEngine;

public class PropsSlotManager : ItemSlotManager
{
	/// <summary> 資料中心 </summary>
	private MenuDataCenter dataCenter;

    protected override void OnDisable()
    {
        base.OnDisable();
		dataCenter = null;
    }

    protected override void Awake()
    {
        base.Awake();

        for (int i = 0; i < itemIcons.Length; i++)
        {
            // Each slot icon needs an ItemSlotDropBoard child, which is told to report its drops
            // to this manager.
            itemIcons[i].GetComponentInChildren<ItemSlotDropBoard>().slotManager = this;
        }
    }
	
	/// <summary> 道具掉到道具欄了 </summary>
	/// <param name="props">The item.</param>
	public override void DropItemToSlot(ItemIcon props, int slotIndex)
	{
        // A drop from the bag writes the slot data but leaves the slot icon to the listeners. An
        // occupied slot raises changeItemWithBagEvent, and an empty one raises dropItemEvent. A
        // drop from anywhere else updates the slot icon directly.
        if (props.itemState == ItemIcon.ItemState.inBag)
        {
			if (dataCenter.PropsSlot[slotIndex] != null)
			{
				// The dragged item is read before the listener runs, so the slot gets that item
				// even if the listener changes the bag icon.
				IItemData itemData = props.ItemData;
                if (changeItemWithBagEvent != null)
                {
                    changeItemWithBagEvent(props, itemIcons[slotIndex]);
                }

				dataCenter.PropsSlot[slotIndex] = itemData;
				
			}
			else
			{
				dataCenter.PropsSlot[slotIndex] = props.ItemData;
                if (dropItemEvent != null)
                {
				    dropItemEvent(props, itemIcons[slotIndex]);
                }
            }
        }
        else
        {
			dataCenter.PropsSlot[slotIndex] = props.ItemData;
			itemIcons[slotIndex].ChangeItem(props.ItemData);
        }
	}
	
	// 將道具欄的技能拿掉
	public override void RemoveItemInSlot(int slotIndex)
	{
        base.RemoveItemInSlot(slotIndex);
        // Clears the stored data after the icon has been emptied, so both stay in step.
        dataCenter.PropsSlot[slotIndex] = null; 
	}

    // 刷新現在道具
    public void UpdateSlot(MenuDataCenter _dataCenter)
    {
        dataCenter = _dataCenter;

        // PropsSlot needs at least as many entries as there are icons. A null entry empties the
        // matching icon.
        for (int i = 0; i < itemIcons.Length; i++)
        {
            itemIcons[i].ChangeItem(dataCenter.PropsSlot[i]);
        }
    }
}
