using UnityEngine;

// the pause menu's panel for buying double gold
public class GUIExtraPauseCPDoubleGold : MonoBehaviour
{
	public ButtonExUseDoubleGold buttonexusedoublegold;
	public ButtonExCancelDoubleGold buttonexcanceldoublegold;
	public ButtonExConfirmDoubleGold buttonexconfirmdoublegold;
	public SpriteText[] ExCPDoubleGoldString;

	//first state: use, cancel and texts 0, 1, 3
	void OnEnable()
	{
		//the store's answer reaches these buttons while they are hidden
		ButtonExConfirmDoubleGold.instance = buttonexconfirmdoublegold;
		buttonexusedoublegold.gameObject.SetActive(true);
		buttonexcanceldoublegold.gameObject.SetActive(true);
		buttonexconfirmdoublegold.gameObject.SetActive(false);
		for (int i = 0; i < ExCPDoubleGoldString.Length; i++)
			ExCPDoubleGoldString[i].gameObject.SetActive(i < 2 || i == 3);
	}
}
