/*
 * Apply button of the cold-time-halving panel; it acts only while the effect is not yet in use.
 */
using UnityEngine;

public class ButtonColdTimeHalfApply : MonoBehaviour 
{
    public ButtonConfirmForCDTime buttonCDTime;
	public ButtonCoinNoEnough buttonCoinNoEnough;

	public void OnButtonRelease()
	{

		if (StateControl.UseColdTimeHalf == false) {

			// In the ShowTordaVexVersion build the price is paid in coins; otherwise the purchase
			// is requested through FeedBackReceiver.
			if(VersionControl.ShowTordaVexVersion)
			{
				// The check is inclusive, so exactly 2500 coins is enough.
				if(PlayerData.money >= 2500)
				{
                    buttonCDTime.showActive();
				}
				else
					buttonCoinNoEnough.CoinNoEnough();
			}
			else
			{
                buttonCDTime.WaitPaidHalfCDTime();
				
			}

		}
	}
}
