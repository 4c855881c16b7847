/*
 * Declining the revive offer kills the hero, restores the saved time scale, closes the panel and
 * clears GUIHeroRevive.control, in that order.
 */
using UnityEngine;

public class ButtonExtraCPcancel : MonoBehaviour 
{
	public void OnButtonRelease()
	{
		GUIHeroRevive.control.NecessarilyDeath(true);
		Time.timeScale = GUIHeroRevive.ReviveTimeScale;
		GUICamera.DisableGUI(GUIManager.GUINames.GUIExtraCPRevive);
		GUIHeroRevive.control = null;
	}
}
