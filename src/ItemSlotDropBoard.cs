using UnityEngine;

/// <summary>
/// Drop target under a slot icon: the host calls OnDrop when an icon is dropped on it.
/// </summary>
public class ItemSlotDropBoard : MonoBehaviour
{
	public ItemSlotManager slotManager;

	public void OnDrop(ItemIcon icon)
	{
		// the slot is the icon this board sits under
		slotManager.DropItemToSlot(icon, transform.parent.GetComponent<ItemIcon>().IndexInPage);
	}
}
