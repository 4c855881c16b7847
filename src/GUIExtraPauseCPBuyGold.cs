using UnityEngine;

// the pause menu's panel for buying gold
public class GUIExtraPauseCPBuyGold : MonoBehaviour
{
	public ButtonExUseBuyGold buttonexusebuygold;
	public ButtonExCancelBuyGold buttonexcancelbuygold;
	public ButtonExConfirmBuyGold buttonexconfirmbuygold;
	public SpriteText[] ExCPBuyGoldString;

	//first state: use, cancel and texts 0, 1, 3
	void OnEnable()
	{
		//the store's answer reaches these buttons while they are hidden
		ButtonExConfirmBuyGold.instance = buttonexconfirmbuygold;
		buttonexusebuygold.gameObject.SetActive(true);
		buttonexcancelbuygold.gameObject.SetActive(true);
		buttonexconfirmbuygold.gameObject.SetActive(false);
		for (int i = 0; i < ExCPBuyGoldString.Length; i++)
			ExCPBuyGoldString[i].gameObject.SetActive(i < 2 || i == 3);
	}
}
