using UnityEngine;

// The icon of one sub-menu of a menu scene.
public class SubMenuIcon : SelectableIconButton
{
	public GameObject targetMenu;	// the sub-menu it brings in

	public void BringInMenu()
	{
		targetMenu.SetActive(true);
		set_Selected();
	}
}
