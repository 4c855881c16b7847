/*
 * Confirm button of the extra buy-gold pause panel, reached through its static instance.
 * WaitBuyMessage hides the choice controls, shows the waiting string and requests the purchase.
 * ExBuyGoldSuccess or ExBuyGoldFail then shows this button again with a result string, and
 * releasing it closes the panel.
 */
using UnityEngine;

public class ButtonExConfirmBuyGold : MonoBehaviour
{
	/// <summary>
	/// Reassigned on every enable, so it refers to the last enabled copy.
	/// </summary>
	public static ButtonExConfirmBuyGold instance = null;

	public GUIExtraPauseCPBuyGold cpbuygold;

	void OnEnable()
	{
		instance = this;
	}

	public void OnButtonRelease()
	{
		GUICamera.DisableGUI(GUIManager.GUINames.GUIExtraPauseBuyGold);
	}
	//WaitFeedBack and do message
	public void WaitBuyMessage()
	{
		cpbuygold.buttonexusebuygold.gameObject.SetActive(false);
		cpbuygold.buttonexcancelbuygold.gameObject.SetActive(false);
		cpbuygold.ExCPBuyGoldString[0].gameObject.SetActive(false);
		cpbuygold.ExCPBuyGoldString[1].gameObject.SetActive(false);
		cpbuygold.ExCPBuyGoldString[3].gameObject.SetActive(false);
		cpbuygold.ExCPBuyGoldString[4].gameObject.SetActive(true);

		FeedBackReceiver.instance.PurchaseMoneyPoint((int)ExtraCPAbility.BuyGold,false);
		
	}
	//buy buygold Success
	public void ExBuyGoldSuccess()
	{
		gameObject.SetActive(true);
		// Both outcomes show string 2 and hide the waiting string 4. Success adds string 5,
		// failure string 6.
		cpbuygold.ExCPBuyGoldString[2].gameObject.SetActive(true);
		cpbuygold.ExCPBuyGoldString[4].gameObject.SetActive(false);
		cpbuygold.ExCPBuyGoldString[5].gameObject.SetActive(true);

		// Credits 3000 coins and saves at once, so the purchase survives a restart.
		PlayerData.money += 3000;
		PlayerData.SavePlayerData();
	}
	public void ExBuyGoldFail()
	{
		gameObject.SetActive(true);
		cpbuygold.ExCPBuyGoldString[2].gameObject.SetActive(true);
		cpbuygold.ExCPBuyGoldString[4].gameObject.SetActive(false);
		cpbuygold.ExCPBuyGoldString[6].gameObject.SetActive(true);
	}
}
