/*
 * Gathers the PageIcon children under iconParent, registers them with the selection controller and
 * reports which page is selected.
 */
using UnityEngine;

public class PageIconManager : BaseIconManager
{
	private PageIcon[] pageIcons;
	
	// Use this for initialization
	void Awake ()
	{
		pageIcons = iconParent.GetComponentsInChildren<PageIcon>();
		SetSelectionController(GetComponent<SingleSelectionController>(), pageIcons);
	}
	
	/// <summary>
	/// Returns the child-order index of the first selected icon, or -1 when none is selected.
	/// </summary>
	public int GetSelectingID()
	{
		for (int i = 0; i < pageIcons.Length; i++)
		{
			if (pageIcons[i].IsSelecting() == true)
			{
				return i;
			}
		}
        return -1;
	}

	public PageIcon[] get_Icons()
    {
        return pageIcons;
    }
}
