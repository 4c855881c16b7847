/*
 * This button jumps to another menu, chosen by its subMenu setting, when a tap or release ends
 * while the button is still selected. A release off the button clears the selection instead, so
 * dragging away cancels the jump. The money, privacy policy and company web entries deactivate
 * themselves in Awake when their version switch is off. On the TW version, the privacy entry shows
 * one of four message texts; on other versions it opens a web page.
 */
using UnityEngine;
using System;

public class GoToSubMenuButton : SelectableTwoStateButton
{	
	/// <summary>
	/// Unity stores enum fields as their integer value, so inserting a member in the middle would
	/// shift the meaning of buttons already set up in scenes.
	/// </summary>
	[Serializable]
	public enum SubMenuList
	{
		Equip,
		Hero,
		BigMap,
		Achievement,
		Record,
		Main,
		SmallMap,
		System,
        Money,
        PrivacyPolicy,
        CompanyWeb,
	}
    
    public SubMenuList subMenu;
	
	/// <summary>
	/// Deactivating the whole GameObject means these three entries never receive input on versions
	/// where they are switched off. All other entries stay active regardless of version.
	/// </summary>
	protected override void Awake ()
	{
        base.Awake();

        if (subMenu == SubMenuList.Money 
            && !VersionControl.Ver_BuyGoldSwitch)
        {
            gameObject.SetActive(false);
        }

        if (subMenu == SubMenuList.PrivacyPolicy 
            && !VersionControl.ShowPrivacyPolicy)
        {
            gameObject.SetActive(false);
        }

        if (subMenu == SubMenuList.CompanyWeb
            && !VersionControl.ShowCompanyWeb)
        {
            gameObject.SetActive(false);
        }
	}

    /// <summary>
    /// A PRESS only selects the button. A RELEASE_OFF clears the selection. A TAP or RELEASE loads
    /// the menu only if the button is still selected. All other events are ignored.
    /// </summary>
    public override void ProcessInput(ref POINTER_INFO ptr)
    {
		if (ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS)
        {
			set_Selected();
            return;
        }
		else if (ptr.evt == POINTER_INFO.INPUT_EVENT.RELEASE_OFF)
        {
			HideSelected();
			return;
        }
		else if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP
            || ptr.evt == POINTER_INFO.INPUT_EVENT.RELEASE)
		{
			if (IsSelecting() == false)
			{
				return;
			}
			
			LoadSubMenu();
		}
    }

  

    /// <summary>
    /// Each case delegates to LevelLoader.instance. A value without its own case falls to default
    /// and does nothing.
    /// </summary>
    public void LoadSubMenu()
    {
        switch (subMenu)
        {
            case SubMenuList.Equip:
                LevelLoader.instance.Load_EquipMenu();
                break;
            case SubMenuList.Hero:
                LevelLoader.instance.Load_HeroMenu();
                break;
            case SubMenuList.Record:
                LevelLoader.instance.Load_RecordMenu();
                break;
            case SubMenuList.Achievement:
                LevelLoader.instance.Load_AchievementMenu();
                break;
            case SubMenuList.BigMap:
                LevelLoader.instance.Load_BigmapMenu();
                break;
            case SubMenuList.Main:
                LevelLoader.instance.Load_MainMenu();
                break;
            case SubMenuList.SmallMap:
                LevelLoader.instance.Load_MapMenu();
                break;
            case SubMenuList.System:
                LevelLoader.instance.Load_SystemOptionMenu();
                break;
            case SubMenuList.Money:
                LevelLoader.instance.Load_MoneyMenu();
                break;
            case SubMenuList.PrivacyPolicy:
                // On the TW version, PrivacyPolicyType picks one of four message texts. Any value
                // outside 0 to 3 shows nothing at all.
                if (VersionControl.VersionType == VersionControl.VersionList.TW)
                {
                    if (VersionControl.PrivacyPolicyType == 0)
                    {
                        MessageBox.Instance.AddMessage(TextTable.get_UITextByID(240),
                                                       MessageWindowType.OK);
                    }
                    else if (VersionControl.PrivacyPolicyType == 1)
                    {
                        MessageBox.Instance.AddMessage(TextTable.get_UITextByID(239),
                                                       MessageWindowType.OK);
                    }
                    else if (VersionControl.PrivacyPolicyType == 2)
                    {
                        MessageBox.Instance.AddMessage(TextTable.get_UITextByID(241),
                                                       MessageWindowType.OK);
                    }
                    else if (VersionControl.PrivacyPolicyType == 3)
                    {
                        MessageBox.Instance.AddMessage(TextTable.get_UITextByID(242),
                                                       MessageWindowType.OK);
                    }

                    
                }
                else
                {
                    Application.OpenURL("http://www.studio.example/privacy-policy-android/");
                }

                break;
            case SubMenuList.CompanyWeb:
                Application.OpenURL("http://portal.example/c/index.html");
                break;
            default:
                break;
        }
    }
	
	/// <summary>
	/// Greys every child text to 0.7 and makes the icon sprite 60% opaque. It then stops input, so
	/// the button both looks and acts disabled.
	/// </summary>
	public void DisableButton()
	{
		SpriteText[] texts = GetComponentsInChildren<SpriteText>();
		
		if (texts != null)
		{
			for (int i = 0; i < texts.Length; i++)
			{
				texts[i].SetColor(new Color(0.7f, 0.7f, 0.7f, 1.0f));
			}
		}
		superIconSprite.SetColor(new Color(1.0f, 1.0f, 1.0f, 0.6f));
		
		// stop input
		StopInput();
	}
}
