/*
 * Confirm button of the cold-time-halving panel. showActive displays the coin-price confirmation.
 * WaitPaidHalfCDTime shows the waiting message and requests a paid purchase. OnButtonRelease
 * applies the effect, updates the entry button art and closes the panel.
 */
using UnityEngine;

public class ButtonConfirmForCDTime : MonoBehaviour 
{
	public ButtonColdTimeHalf BCTH;
	public ButtonReturnPause buttonPause;
	public ButtonColdTimeHalfApply buttonApply;
	public GUIColdTimeHalf coldtimehalf;

	/// <summary>
	/// Points at the most recently enabled instance, so callbacks without a reference can reach it.
	/// </summary>
	public static ButtonConfirmForCDTime instance = null;

	void OnEnable()
	{
		instance = this;
	}

	public void showActive(){
		gameObject.SetActive(true);
		buttonPause.gameObject.SetActive(false);
		buttonApply.gameObject.SetActive(false);
		coldtimehalf.ColdTimeString[0].gameObject.SetActive(false);
		coldtimehalf.ColdTimeString[1].gameObject.SetActive(false);
		coldtimehalf.ColdTimeString[2].gameObject.SetActive(false);
		coldtimehalf.ColdTimeString[3].gameObject.SetActive(true);
		coldtimehalf.ColdTimeString[4].gameObject.SetActive(true);
		coldtimehalf.ColdTimeString[6].gameObject.SetActive(false);
	}

	/// <summary>
	/// Hides itself, both buttons and prompt strings 0 to 4, leaving only entry 6 (the waiting
	/// message) visible while the purchase reply is pending.
	/// </summary>
	public void WaitPaidHalfCDTime()
	{
		gameObject.SetActive(false);
		buttonPause.gameObject.SetActive(false);
		buttonApply.gameObject.SetActive(false);
		coldtimehalf.ColdTimeString[0].gameObject.SetActive(false);
		coldtimehalf.ColdTimeString[1].gameObject.SetActive(false);
		coldtimehalf.ColdTimeString[2].gameObject.SetActive(false);
		coldtimehalf.ColdTimeString[3].gameObject.SetActive(false);
		coldtimehalf.ColdTimeString[4].gameObject.SetActive(false);
		coldtimehalf.ColdTimeString[6].gameObject.SetActive(true);

		FeedBackReceiver.instance.PurchaseMoneyPoint((int)ExtraCPAbility.ColdTimeHalf,false);
	}

	public void OnButtonRelease()
	{
		// The guard makes repeated presses do nothing once the effect is active, so the 2500 coins
		// are taken at most once.
		if (StateControl.UseColdTimeHalf == false) {
			if(VersionControl.ShowTordaVexVersion)
			{
				// No balance check here; ButtonColdTimeHalfApply opens this confirmation only when
				// the player has at least 2500 coins.
				PlayerData.money -= 2500;
			}
			StateControl.setPlayerSkillColdTime();
			// Must run after setPlayerSkillColdTime, because ChangeColdTimeHalfImg reads
			// UseColdTimeHalf.
			BCTH.ChangeColdTimeHalfImg();
			GUICamera.DisableGUI(GUIManager.GUINames.GUIColdTimeHalf);
		}
	}
}
