using UnityEngine;

// the revive offer shown when a hero falls
public class GUIHeroRevive : MonoBehaviour
{
	public static GUIHeroRevive instance = null;
	public static CharaControl control = null;	//the fallen hero
	public static float ReviveTimeScale = 1;
	public static ExtraCPAbility useCPNum;

	public ButtonExtraCPuse buttonExtraCPuse;
	public ButtonExtraCPcancel buttonExtraCPcancel;
	public ButtonExtraCPConfirm buttonExtraCPConfirm;
	public ButtonExtraCPFailure buttonExtraCPFailure;
	public SpriteText[] HeroReviveString;

	void Awake()
	{
		instance = this;
	}

	//first state: use, cancel, texts 0, 1, 7 (offer) and 8 (its description)
	void OnEnable()
	{
		//the store's answer reaches these buttons while they are hidden
		ButtonExtraCPConfirm.instance = buttonExtraCPConfirm;
		ButtonExtraCPFailure.instance = buttonExtraCPFailure;
		buttonExtraCPuse.gameObject.SetActive(true);
		buttonExtraCPcancel.gameObject.SetActive(true);
		buttonExtraCPConfirm.gameObject.SetActive(false);
		buttonExtraCPFailure.gameObject.SetActive(false);
		for (int i = 0; i < HeroReviveString.Length; i++)
			HeroReviveString[i].gameObject.SetActive(i < 2 || i > 6);
	}

	public static void HeroFall(CharaControl chara)
	{
		control = chara;
		ReviveTimeScale = Time.timeScale;
		Time.timeScale = 0;
		GUICamera.ShowGUI(GUIManager.GUINames.GUIExtraCPRevive);
		instance.buttonExtraCPuse.SetProcess();
	}
}
