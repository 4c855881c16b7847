/*
 * Starts the paid unlock-god flow by handing off to the confirm button on release.
 */
using UnityEngine;

public class ButtonExUseUnLockGod : MonoBehaviour 
{
	public ButtonExConfirmUnLockGod exconfirmunlockgod;

	public void OnButtonRelease()
	{
		exconfirmunlockgod.WaitUnLockGodMessage();
	}
}
