/*
 * Confirm button of the extra unlock-god pause panel, reached through its static instance.
 * WaitUnLockGodMessage hides the choice controls, shows the waiting string and requests the
 * purchase under the UnLockGoldMode value. The success or failure handler then shows this button
 * with a result string. Success sets and saves UnLockGodModeFlag and refreshes the pause button
 * art.
 */
using UnityEngine;

public class ButtonExConfirmUnLockGod : MonoBehaviour 
{
	/// <summary>
	/// Reassigned on every enable, so it refers to the last enabled copy.
	/// </summary>
	public static ButtonExConfirmUnLockGod instance = null;

	public GUIExtraPauseCPUnLockGod cpunlockgod;
	public ButtonPauseExtraUnLockGod extraunlockgod;

	void OnEnable()
	{
		instance = this;
	}

	public void OnButtonRelease()
	{
		GUICamera.DisableGUI(GUIManager.GUINames.GUIExtraPauseUnLockGod);
	}
    //WaitFeedBack and do message
    public void WaitUnLockGodMessage()
	{
		cpunlockgod.buttonexuseunlockgod.gameObject.SetActive(false);
		cpunlockgod.buttonexcancelunlockgod.gameObject.SetActive(false);
		cpunlockgod.ExCPUnlockGodString[0].gameObject.SetActive(false);
		cpunlockgod.ExCPUnlockGodString[1].gameObject.SetActive(false);
		cpunlockgod.ExCPUnlockGodString[3].gameObject.SetActive(false);
		cpunlockgod.ExCPUnlockGodString[4].gameObject.SetActive(true);

		// The request code is the integer value of ExtraCPAbility.UnLockGoldMode.
		FeedBackReceiver.instance.PurchaseMoneyPoint((int)ExtraCPAbility.UnLockGoldMode,false);
		
	}
	//buy unlockgod Success
	public void ExUnLockGodSuccess()
	{
		gameObject.SetActive(true);
		cpunlockgod.ExCPUnlockGodString[2].gameObject.SetActive(true);
		cpunlockgod.ExCPUnlockGodString[4].gameObject.SetActive(false);
		cpunlockgod.ExCPUnlockGodString[5].gameObject.SetActive(true);

		// The flag is saved immediately, then the pause button art is switched.
		PlayerData.UnLockGodModeFlag = true;
		PlayerData.SavePlayerData();
		extraunlockgod.ChangeExtraunlockgodImg();
	}
	//buy unlockgod fail
	public void ExUnLockGodFail()
	{
		gameObject.SetActive(true);
		cpunlockgod.ExCPUnlockGodString[2].gameObject.SetActive(true);
		cpunlockgod.ExCPUnlockGodString[4].gameObject.SetActive(false);
		cpunlockgod.ExCPUnlockGodString[6].gameObject.SetActive(true);
	}
}
