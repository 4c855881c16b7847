/*
 * Picks which paid reward the revive panel offers and fills in its texts; pressing the button
 * hands off to the confirm button's paid flow. SetProcess stores the choice in the static
 * GUIHeroRevive.useCPNum. SetText, ButtonExtraCPConfirm and the result handlers all read that
 * value, so SetProcess must run before the panel is used.
 */
using UnityEngine;

public class ButtonExtraCPuse : MonoBehaviour 
{
	public GUIHeroRevive heroRevive;
	
	public void OnButtonRelease()
	{
		heroRevive.buttonExtraCPConfirm.WaitPaidExtraCP();
	}

	public void SetProcess()
	{
        int ranCPNum = -1;
        // With more than one character control, the pick is among cold-time halving, double gold
        // and buy gold, leaving out what is already owned. With one or none, it is between buy
        // gold and unlocking god mode.
        if (ChaData.charaControls.Length > 1)
        { 
            // Cold time is already halved, so only double gold (when not owned) and buy gold
            // remain.
            if (StateControl.UseColdTimeHalf)
            {
                if (PlayerData.GoldDoubleFlag)
                {
                    GUIHeroRevive.useCPNum = ExtraCPAbility.BuyGold;
                }
                else
                {
                    // Random.Range with int arguments excludes the upper bound, so this returns 0
                    // or 1, each about half the time.
                    ranCPNum = Random.Range(0, 2);
                    if (ranCPNum == 0)
						GUIHeroRevive.useCPNum = ExtraCPAbility.DoubleGold;
                    else
						GUIHeroRevive.useCPNum = ExtraCPAbility.BuyGold;
                }
            }
            else
            {
                if (PlayerData.GoldDoubleFlag)
                {
                    ranCPNum = Random.Range(0, 2);
                    if (ranCPNum == 0)
                        GUIHeroRevive.useCPNum = ExtraCPAbility.ColdTimeHalf;
                    else
                        GUIHeroRevive.useCPNum = ExtraCPAbility.BuyGold;
                }
                else
                {
                    // The values 0, 1 and 2 each come up about a third of the time; 2 falls
                    // through to BuyGold.
                    ranCPNum = Random.Range(0, 3);
                    if (ranCPNum == 0)
                        GUIHeroRevive.useCPNum = ExtraCPAbility.ColdTimeHalf;
                    else if (ranCPNum == 1)
                        GUIHeroRevive.useCPNum = ExtraCPAbility.DoubleGold;
                    else
                        GUIHeroRevive.useCPNum = ExtraCPAbility.BuyGold;
                }
            }
        }
        else
        {
            if (PlayerData.UnLockGodModeFlag)
            {
                // BuyGold stays on offer in every branch, whatever rewards are owned.
                GUIHeroRevive.useCPNum = ExtraCPAbility.BuyGold;
            }
            else
            {
                ranCPNum = Random.Range(0, 2);
                if (ranCPNum == 0)
                    GUIHeroRevive.useCPNum = ExtraCPAbility.BuyGold;
                else
                    GUIHeroRevive.useCPNum = ExtraCPAbility.UnLockGoldMode;
            }
        }
		
		// Texts are set after the choice, so the labels always match useCPNum.
		SetText();
	}

	/// <summary>
	/// Entry 7 gets the purchase title and entry 8 the description. showActive later overwrites
	/// entry 8 with the success text.
	/// </summary>
	public void SetText()
	{
		if(GUIHeroRevive.useCPNum == ExtraCPAbility.ColdTimeHalf)
		{
			heroRevive.HeroReviveString[7].Text = TextTable.get_UITextByID(TextTable.ID.EXTRACP_ColdTimeHalf_PURCHASE);
			heroRevive.HeroReviveString[8].Text = TextTable.get_UITextByID(TextTable.ID.EXTRACP_ColdTimeHalf_DESCRIBE);
		}
		else if(GUIHeroRevive.useCPNum == ExtraCPAbility.DoubleGold)
		{
			heroRevive.HeroReviveString[7].Text = TextTable.get_UITextByID(TextTable.ID.EXTRACP_DoubleGold_PURCHASE);
			heroRevive.HeroReviveString[8].Text = TextTable.get_UITextByID(TextTable.ID.EXTRACP_DoubleGold_DESCRIBE);
		}
		else if(GUIHeroRevive.useCPNum == ExtraCPAbility.BuyGold)
		{
			heroRevive.HeroReviveString[7].Text = TextTable.get_UITextByID(TextTable.ID.EXTRACP_BuyGold_PURCHASE);
			heroRevive.HeroReviveString[8].Text = TextTable.get_UITextByID(TextTable.ID.EXTRACP_BuyGold_DESCRIBE);
		}
		else if(GUIHeroRevive.useCPNum == ExtraCPAbility.UnLockGoldMode)
		{
			heroRevive.HeroReviveString[7].Text = TextTable.get_UITextByID(TextTable.ID.EXTRACP_UnLockGoldMode_PURCHASE);
			heroRevive.HeroReviveString[8].Text = TextTable.get_UITextByID(TextTable.ID.EXTRACP_UnLockGoldMode_DESCRIBE);
		}
	}
}
