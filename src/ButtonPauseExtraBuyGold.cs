/*
 * Entry button for the extra buy-gold pause panel. It is shown only when TurboChargingPoints is
 * set and the stage is not First0000, and pressing it opens that panel.
 */
using UnityEngine;

public class ButtonPauseExtraBuyGold : MonoBehaviour 
{
	public GameObject Extrabuygoldimgclose;
	public GameObject Extrabuygoldimgopen;
	public GameObject Extrabuygoldimglock;

	void OnEnable()
	{
        if (VersionControl.TurboChargingPoints)
        {
            if (LevelLoader._instance.stageName.Equals("First0000"))
            {
                gameObject.SetActive(false);
            }
            else
            {
                gameObject.SetActive(true);
            }
			// The art is always set to open, with no owned-state check, unlike the cold-time
			// button.
			Extrabuygoldimgclose.SetActive(false);
			Extrabuygoldimgopen.SetActive(true);
            Extrabuygoldimglock.SetActive(false);
            
        }
        else
        {
            gameObject.SetActive(false);
        }
	}

	public void OnButtonRelease()
	{
		GUICamera.ShowGUI(GUIManager.GUINames.GUIExtraPauseBuyGold);
	}
	
	/// <summary>
	/// Sets the same open-art state that OnEnable sets.
	/// </summary>
	public void ChangeExtraBuyGoldImg()
	{
		Extrabuygoldimgclose.SetActive (false);
		Extrabuygoldimgopen.SetActive (true);
        Extrabuygoldimglock.SetActive(false);
	}
}
