/*
 * Closes the extra unlock-god pause panel on release without buying anything.
 */
using UnityEngine;

public class ButtonExCancelUnLockGod : MonoBehaviour 
{
	public void OnButtonRelease()
	{
		GUICamera.DisableGUI(GUIManager.GUINames.GUIExtraPauseUnLockGod);
	}
}
