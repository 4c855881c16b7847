/*
 * Starts the paid buy-gold flow by handing off to the confirm button on release.
 */
using UnityEngine;

public class ButtonExUseBuyGold : MonoBehaviour
{
	public ButtonExConfirmBuyGold exconfirmbuygold;

	public void OnButtonRelease()
	{
		exconfirmbuygold.WaitBuyMessage();
	}
}
