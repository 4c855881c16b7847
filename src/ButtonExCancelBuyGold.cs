/*
 * Closes the extra buy-gold pause panel on release without buying anything.
 */
using UnityEngine;

public class ButtonExCancelBuyGold : MonoBehaviour
{
	public void OnButtonRelease()
	{
		GUICamera.DisableGUI(GUIManager.GUINames.GUIExtraPauseBuyGold);
	}
}
