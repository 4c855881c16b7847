/*
 * Collects the ItemIcon children under iconParent and registers them with this object's
 * SingleSelectionController. It then pushes the manager's drag, auto-check and state settings onto
 * every icon. Each icon's IndexInPage is set to its position in child order.
 */
using UnityEngine;

public class ItemIconManager : BaseIconManager
{
    public bool stopDragForever = false;
	public ItemIcon.ItemState state;

	protected ItemIcon[] itemIcons;

    /// <summary> 是否自動檢測允許拖曳 </summary>
    public bool autoCheckEnableDrag = true;

    // Use this for initialization
    protected virtual void Awake ()
    {
        itemIcons = iconParent.GetComponentsInChildren<ItemIcon>();
        if (itemIcons == null)
        {
            Debug.LogWarning("itemIcons == null in" + gameObject.name);
        }

        SetSelectionController(GetComponent<SingleSelectionController>(), itemIcons);


        // Icon i gets IndexInPage i; for example, the third child found gets 2.
        for (int i = 0; i < itemIcons.Length; i++)
        {
            itemIcons[i].StopDragForever = stopDragForever;
            itemIcons[i].autoCheckEnableDrag = autoCheckEnableDrag;
			itemIcons[i].itemState = state;
            itemIcons[i].IndexInPage = i;
        }
    }

	public ItemIcon[] get_Icons()
    {
        return itemIcons;
    }
}
