/*
 * Closes the extra double-gold pause panel on release without buying anything.
 */
using UnityEngine;

public class ButtonExCancelDoubleGold : MonoBehaviour 
{
	public void OnButtonRelease()
	{
		GUICamera.DisableGUI(GUIManager.GUINames.GUIExtraPauseDoubleGold);
	}
}
