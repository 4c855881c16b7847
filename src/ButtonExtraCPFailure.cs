/*
 * Failure path of the revive-offer purchase. ExtraCPFailure shows this button with the failure
 * string in entry 6. Releasing it ends the revive prompt in the same order as the cancel and
 * confirm buttons.
 */
using UnityEngine;

public class ButtonExtraCPFailure : MonoBehaviour 
{
	public static ButtonExtraCPFailure instance;

	public GUIHeroRevive heroRevive;

	void OnEnable()
	{
		instance = this;
	}

	public void ExtraCPFailure()
	{
		gameObject.SetActive(true);
		heroRevive.HeroReviveString[3].gameObject.SetActive(true);
		heroRevive.HeroReviveString[5].gameObject.SetActive(false);
		heroRevive.HeroReviveString[6].gameObject.SetActive(true);
	}

	public void OnButtonRelease()
	{
		// The hero dies before control is cleared, because the call dereferences it.
		GUIHeroRevive.control.NecessarilyDeath(true);
		Time.timeScale = GUIHeroRevive.ReviveTimeScale;
		GUICamera.DisableGUI(GUIManager.GUINames.GUIExtraCPRevive);
		GUIHeroRevive.control = null;
	}
}
