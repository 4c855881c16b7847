/*
 * Each time the button is enabled it sets itself up: it stays hidden unless the god mode version
 * flag is on and the stage is not First0000, and its images follow PlayerData.UnLockGodModeFlag. A
 * release opens the god mode purchase panel.
 */
using UnityEngine;

// the pause menu's god mode button: open image once bought
public class ButtonPauseExtraUnLockGod : MonoBehaviour
{
	public GameObject Extraunlockgodimgclose;
	public GameObject Extraunlockgodimgopen;
	public GameObject Extraunlockgodimglock;

	void OnEnable()
	{
		if (VersionControl.Ver_UnLockGod)
		{
			gameObject.SetActive(!LevelLoader._instance.stageName.Equals("First0000"));
			Extraunlockgodimgclose.SetActive(!PlayerData.UnLockGodModeFlag);
			Extraunlockgodimgopen.SetActive(PlayerData.UnLockGodModeFlag);
			Extraunlockgodimglock.SetActive(!PlayerData.UnLockGodModeFlag);
		}
		else
		{
			gameObject.SetActive(false);
		}
	}

	public void OnButtonRelease()
	{
		GUICamera.ShowGUI(GUIManager.GUINames.GUIExtraPauseUnLockGod);
	}

	/// <summary>
	/// Shows the bought images directly, without reading PlayerData.UnLockGodModeFlag.
	/// </summary>
	public void ChangeExtraunlockgodImg()
	{
		Extraunlockgodimgclose.SetActive(false);
		Extraunlockgodimgopen.SetActive(true);
		Extraunlockgodimglock.SetActive(false);
	}
}
