/*
 * Each time the button is enabled it sets itself up: it stays hidden unless the double gold
 * version flag is on and the stage is not First0000, and its images follow
 * PlayerData.GoldDoubleFlag. A release opens the double gold purchase panel.
 */
using UnityEngine;

// the pause menu's double gold button: open image once bought
public class ButtonPauseExtraDoubleGold : MonoBehaviour
{
	public GameObject Extradoublegoldimgclose;
	public GameObject Extradoublegoldimgopen;
	public GameObject Extradoublegoldimglock;

	void OnEnable()
	{
		if (VersionControl.Ver_DoubleGold)
		{
			gameObject.SetActive(!LevelLoader._instance.stageName.Equals("First0000"));
			// Close and lock show together until it is bought; after that only open shows.
			Extradoublegoldimgclose.SetActive(!PlayerData.GoldDoubleFlag);
			Extradoublegoldimgopen.SetActive(PlayerData.GoldDoubleFlag);
			Extradoublegoldimglock.SetActive(!PlayerData.GoldDoubleFlag);
		}
		else
		{
			gameObject.SetActive(false);
		}
	}

	public void OnButtonRelease()
	{
		GUICamera.ShowGUI(GUIManager.GUINames.GUIExtraPauseDoubleGold);
	}

	public void ChangeExtraDoubleGoldImg()
	{
		Extradoublegoldimgclose.SetActive(false);
		Extradoublegoldimgopen.SetActive(true);
		Extradoublegoldimglock.SetActive(false);
	}
}
