/*
 * Shows the not-enough-coins state of the cold-time-halving panel, and closes that panel when
 * released.
 */
using UnityEngine;

public class ButtonCoinNoEnough : MonoBehaviour 
{
	public GUIColdTimeHalf coldtimehalf;

	/// <summary>
	/// Activates this button and swaps the panel's text set. The return and apply buttons, prompt
	/// strings 0 to 2 and entry 6 are hidden, while entries 4 and 8 are shown.
	/// </summary>
	public void CoinNoEnough(){
		gameObject.SetActive(true);
		coldtimehalf.buttonReturn.gameObject.SetActive(false);
		coldtimehalf.buttonApply.gameObject.SetActive(false);
		coldtimehalf.ColdTimeString[0].gameObject.SetActive(false);
		coldtimehalf.ColdTimeString[1].gameObject.SetActive(false);
		coldtimehalf.ColdTimeString[2].gameObject.SetActive(false);
		coldtimehalf.ColdTimeString[4].gameObject.SetActive(true);
		coldtimehalf.ColdTimeString[6].gameObject.SetActive(false);
		coldtimehalf.ColdTimeString[8].gameObject.SetActive(true);
	}

	public void OnButtonRelease()
	{
		// Closing goes through GUICamera by panel name.
		GUICamera.DisableGUI(GUIManager.GUINames.GUIColdTimeHalf);
	}
}
