/*
 * Confirm button of the extra double-gold pause panel, reached through its static instance.
 * WaitDoubleGoldMessage hides the choice controls, shows the waiting string and requests the
 * purchase. The success or failure handler then shows this button with a result string. Success
 * also sets and saves the flag and refreshes the pause button art; releasing the button closes the
 * panel.
 */
using UnityEngine;

public class ButtonExConfirmDoubleGold : MonoBehaviour 
{
	/// <summary>
	/// Reassigned on every enable, so it refers to the last enabled copy.
	/// </summary>
	public static ButtonExConfirmDoubleGold instance = null;
	
	public GUIExtraPauseCPDoubleGold cpdoublegold;
    public ButtonPauseExtraDoubleGold extradoublegold;

	void OnEnable()
	{
		instance = this;
	}
	
	public void OnButtonRelease()
	{
        GUICamera.DisableGUI(GUIManager.GUINames.GUIExtraPauseDoubleGold);
	}
	//WaitFeedBack and do message
	public void WaitDoubleGoldMessage()
	{
		cpdoublegold.buttonexusedoublegold.gameObject.SetActive(false);
		cpdoublegold.buttonexcanceldoublegold.gameObject.SetActive(false);
		cpdoublegold.ExCPDoubleGoldString[0].gameObject.SetActive(false);
		cpdoublegold.ExCPDoubleGoldString[1].gameObject.SetActive(false);
		cpdoublegold.ExCPDoubleGoldString[3].gameObject.SetActive(false);
		cpdoublegold.ExCPDoubleGoldString[4].gameObject.SetActive(true);

		FeedBackReceiver.instance.PurchaseMoneyPoint((int)ExtraCPAbility.DoubleGold,false);
		
	}
	//buy doublegold Success
	public void ExDoubleGoldSuccess()
	{
		gameObject.SetActive(true);
		cpdoublegold.ExCPDoubleGoldString[2].gameObject.SetActive(true);
		cpdoublegold.ExCPDoubleGoldString[4].gameObject.SetActive(false);
		cpdoublegold.ExCPDoubleGoldString[5].gameObject.SetActive(true);

		// The flag is saved before the art refresh, so the saved state and the icon agree even if
		// the refresh fails.
		PlayerData.GoldDoubleFlag = true;
		PlayerData.SavePlayerData();
        extradoublegold.ChangeExtraDoubleGoldImg();
	}
	//buy doublegold fail
	public void ExDoubleGoldFail()
	{
		// Failure changes no player data; it only swaps string 4 for string 6.
		gameObject.SetActive(true);
		cpdoublegold.ExCPDoubleGoldString[2].gameObject.SetActive(true);
		cpdoublegold.ExCPDoubleGoldString[4].gameObject.SetActive(false);
		cpdoublegold.ExCPDoubleGoldString[6].gameObject.SetActive(true);
	}
}
