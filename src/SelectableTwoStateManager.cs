/*
 * Registers every SelectableTwoStateButton under this object itself, rather than under iconParent,
 * with the selection controller and exposes the resulting array.
 */
using UnityEngine;

public class SelectableTwoStateManager : BaseIconManager
{
    SelectableTwoStateButton[] icons;

	// Use this for initialization
	void Awake ()
    {
        icons = GetComponentsInChildren<SelectableTwoStateButton>();
        SetSelectionController(GetComponent<SingleSelectionController>(), icons);
	}

    public SelectableTwoStateButton[] get_Icons()
    {
        return icons;
    }
}
