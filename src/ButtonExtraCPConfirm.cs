/*
 * Confirm button of the revive-offer panel. WaitPaidExtraCP hides the offer controls, shows a
 * waiting string and requests the purchase chosen in GUIHeroRevive.useCPNum. showActive, called
 * after the reply, grants that reward and writes its success text into entry 8. Releasing the
 * button ends the revive prompt: the hero dies, the saved time scale returns, the panel closes and
 * the static control reference is cleared.
 */
using UnityEngine;

public class ButtonExtraCPConfirm : MonoBehaviour 
{
	public static ButtonExtraCPConfirm instance = null;
	
	public GUIHeroRevive heroRevive;

	public void OnButtonRelease()
	{
        // NecessarilyDeath dereferences control, so it must run before control is set to null.
        GUIHeroRevive.control.NecessarilyDeath(true);
        Time.timeScale = GUIHeroRevive.ReviveTimeScale;
		GUICamera.DisableGUI(GUIManager.GUINames.GUIExtraCPRevive);
	    GUIHeroRevive.control = null;
	}

	void OnEnable()
	{
		instance = this;
	}

	//WaitFeedBack
	public void WaitPaidExtraCP()
	{
		gameObject.SetActive(false);
		heroRevive.buttonExtraCPuse.gameObject.SetActive(false);
		heroRevive.buttonExtraCPcancel.gameObject.SetActive(false);
		heroRevive.HeroReviveString[0].gameObject.SetActive(false);
		heroRevive.HeroReviveString[1].gameObject.SetActive(false);
		// Entry 5 is the waiting string. showActive and ExtraCPFailure hide it again when the
		// reply arrives.
		heroRevive.HeroReviveString[5].gameObject.SetActive(true);
		heroRevive.HeroReviveString[8].gameObject.SetActive(false);

		// Each branch sends the integer value of the chosen ability. A useCPNum outside these four
		// sends no request.
		if (GUIHeroRevive.useCPNum == ExtraCPAbility.ColdTimeHalf)
		{
			FeedBackReceiver.instance.PurchaseMoneyPoint((int)ExtraCPAbility.ColdTimeHalf,false);
		}
		else if (GUIHeroRevive.useCPNum == ExtraCPAbility.DoubleGold)
		{
			FeedBackReceiver.instance.PurchaseMoneyPoint((int)ExtraCPAbility.DoubleGold,false);
		}
		else if (GUIHeroRevive.useCPNum == ExtraCPAbility.BuyGold)
		{
			FeedBackReceiver.instance.PurchaseMoneyPoint((int)ExtraCPAbility.BuyGold,false);
		}
		else if (GUIHeroRevive.useCPNum == ExtraCPAbility.UnLockGoldMode)
		{
			FeedBackReceiver.instance.PurchaseMoneyPoint((int)ExtraCPAbility.UnLockGoldMode,false);
		}
	}
	//After Feedback
	public void showActive()
	{
		gameObject.SetActive(true);
		heroRevive.HeroReviveString[3].gameObject.SetActive(true);
		heroRevive.HeroReviveString[5].gameObject.SetActive(false);
		heroRevive.HeroReviveString[8].gameObject.SetActive(true);

        // Cold-time halving changes state only through StateControl and is not saved. The other
        // three rewards call SavePlayerData.
        if (GUIHeroRevive.useCPNum == ExtraCPAbility.ColdTimeHalf) {
            heroRevive.HeroReviveString[8].Text = TextTable.get_UITextByID(TextTable.ID.EXTRACP_ColdTimeHalf_SUCCESS);
			StateControl.setPlayerSkillColdTime();
		}
		else if (GUIHeroRevive.useCPNum == ExtraCPAbility.DoubleGold)
		{
			heroRevive.HeroReviveString[8].Text = TextTable.get_UITextByID(TextTable.ID.EXTRACP_DoubleGold_SUCCESS);
			PlayerData.GoldDoubleFlag = true;
			PlayerData.SavePlayerData();
		}
		else if (GUIHeroRevive.useCPNum == ExtraCPAbility.BuyGold)
		{
			heroRevive.HeroReviveString[8].Text = TextTable.get_UITextByID(TextTable.ID.EXTRACP_BuyGold_SUCCESS);
			// Example: a player with 1200 coins has 4200 after a successful BuyGold reply.
			PlayerData.money += 3000;
			PlayerData.SavePlayerData();
		}
		else if (GUIHeroRevive.useCPNum == ExtraCPAbility.UnLockGoldMode)
		{
			heroRevive.HeroReviveString[8].Text = TextTable.get_UITextByID(TextTable.ID.EXTRACP_UnLockGoldMode_SUCCESS);
			PlayerData.UnLockGodModeFlag = true;
			PlayerData.SavePlayerData();
		}
	}
}
