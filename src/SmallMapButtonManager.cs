/*
 * Registers the SmallMapButton children with the selection controller only when Initailize is
 * called. Nothing happens in Awake, so a caller must invoke it.
 */
using UnityEngine;

public class SmallMapButtonManager : BaseIconManager
{
	[HideInInspector]
    public SmallMapButton[] mapButtons;
    
	// Use this for initialization
	public void Initailize ()
    {
        mapButtons = GetComponentsInChildren<SmallMapButton>();
        SetSelectionController(GetComponent<SingleSelectionController>(), mapButtons);
	}
}
