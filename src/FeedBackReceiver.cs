using UnityEngine;

// asks the store for a purchase and hands its answer to the panel that waits for it
public class FeedBackReceiver : MonoBehaviour
{
	public static FeedBackReceiver instance = null;

	bool fromBigMap;

	void Awake()
	{
		instance = this;
	}

	public void PurchaseMoneyPoint(int point, bool fromBigMap)
	{
		this.fromBigMap = fromBigMap;
		Billing.Purchase(point, PurchaseResult);
	}

	//store's answer
	void PurchaseResult(int point, bool paid)
	{
		if (fromBigMap)
		{
			MapIconButton.isPaid_BigMap = paid ? 0 : 1;
		}
		else if (GUIHeroRevive.control != null)
		{
			if (paid)
				ButtonExtraCPConfirm.instance.showActive();
			else
				ButtonExtraCPFailure.instance.ExtraCPFailure();
		}
		else if (point == (int)ExtraCPAbility.BuyGold)
		{
			if (paid) ButtonExConfirmBuyGold.instance.ExBuyGoldSuccess();
			else ButtonExConfirmBuyGold.instance.ExBuyGoldFail();
		}
		else if (point == (int)ExtraCPAbility.DoubleGold)
		{
			if (paid) ButtonExConfirmDoubleGold.instance.ExDoubleGoldSuccess();
			else ButtonExConfirmDoubleGold.instance.ExDoubleGoldFail();
		}
		else if (point == (int)ExtraCPAbility.UnLockGoldMode)
		{
			if (paid) ButtonExConfirmUnLockGod.instance.ExUnLockGodSuccess();
			else ButtonExConfirmUnLockGod.instance.ExUnLockGodFail();
		}
		else if (point == (int)ExtraCPAbility.ColdTimeHalf)
		{
			// the panel has no failure part: a failed purchase closes it
			if (paid) ButtonConfirmForCDTime.instance.showActive();
			else GUICamera.DisableGUI(GUIManager.GUINames.GUIColdTimeHalf);
		}
	}
}
