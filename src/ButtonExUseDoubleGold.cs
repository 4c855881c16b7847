/*
 * Starts the paid double-gold flow by handing off to the confirm button on release.
 */
using UnityEngine;

public class ButtonExUseDoubleGold : MonoBehaviour 
{
	public ButtonExConfirmDoubleGold exconfirmdoublegold;
	
	public void OnButtonRelease()
	{
		exconfirmdoublegold.WaitDoubleGoldMessage();
	}
}
