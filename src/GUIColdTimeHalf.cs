using UnityEngine;

// the cool-down halving panel
public class GUIColdTimeHalf : MonoBehaviour
{
	public ButtonReturnPause buttonReturn;
	public ButtonColdTimeHalfApply buttonApply;
	public ButtonConfirmForCDTime buttonConfirm;
	public ButtonCoinNoEnough buttonCoinNoEnough;
	public SpriteText[] ColdTimeString;

	//first state: return, apply and texts 0-2
	void OnEnable()
	{
		//the store's answer reaches these buttons while they are hidden
		ButtonConfirmForCDTime.instance = buttonConfirm;
		buttonReturn.gameObject.SetActive(true);
		buttonApply.gameObject.SetActive(true);
		buttonConfirm.gameObject.SetActive(false);
		buttonCoinNoEnough.gameObject.SetActive(false);
		for (int i = 0; i < ColdTimeString.Length; i++)
			ColdTimeString[i].gameObject.SetActive(i < 3);
	}
}
