using UnityEngine;

// the pause menu's panel for buying god mode
public class GUIExtraPauseCPUnLockGod : MonoBehaviour
{
	public ButtonExUseUnLockGod buttonexuseunlockgod;
	public ButtonExCancelUnLockGod buttonexcancelunlockgod;
	public ButtonExConfirmUnLockGod buttonexconfirmunlockgod;
	public SpriteText[] ExCPUnlockGodString;

	//first state: use, cancel and texts 0, 1, 3
	void OnEnable()
	{
		//the store's answer reaches these buttons while they are hidden
		ButtonExConfirmUnLockGod.instance = buttonexconfirmunlockgod;
		buttonexuseunlockgod.gameObject.SetActive(true);
		buttonexcancelunlockgod.gameObject.SetActive(true);
		buttonexconfirmunlockgod.gameObject.SetActive(false);
		for (int i = 0; i < ExCPUnlockGodString.Length; i++)
			ExCPUnlockGodString[i].gameObject.SetActive(i < 2 || i == 3);
	}
}
