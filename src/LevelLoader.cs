using UnityEngine;

/// <summary>
/// The loader kept across scenes: the stage to load, the loading screen and its progress, and the
/// menu scene with the sub-menu it should open.
/// </summary>
public class LevelLoader : MonoBehaviour {
	public static LevelLoader _instance;
	public static LevelLoader instance
	{
		get{ return _instance;}
	}

	public const string BattleScene = "Battle";	//the scene of StartGame; it adds stageName
	public string stageName = "";
	public float LoadingValue;				//0 to 1
	public SimpleSprite loading;
	public int defaultSubMenuID;			//GoToSubMenuButton.SubMenuList

	void Awake()
	{
		_instance = this;
		DontDestroyOnLoad(gameObject);
		if(loading == null)
			loading = gameObject.AddComponent<SimpleSprite>();	//the loader's own loading screen
	}

	void LoadMenu(GoToSubMenuButton.SubMenuList subMenu)
	{
		defaultSubMenuID = (int)subMenu;
		Application.LoadLevel("Menu");
	}

	public void Load_EquipMenu() { LoadMenu(GoToSubMenuButton.SubMenuList.Equip); }
	public void Load_HeroMenu() { LoadMenu(GoToSubMenuButton.SubMenuList.Hero); }
	public void Load_BigmapMenu() { LoadMenu(GoToSubMenuButton.SubMenuList.BigMap); }
	public void Load_AchievementMenu() { LoadMenu(GoToSubMenuButton.SubMenuList.Achievement); }
	public void Load_RecordMenu() { LoadMenu(GoToSubMenuButton.SubMenuList.Record); }
	public void Load_MainMenu() { LoadMenu(GoToSubMenuButton.SubMenuList.Main); }
	public void Load_MapMenu() { LoadMenu(GoToSubMenuButton.SubMenuList.SmallMap); }
	public void Load_SystemOptionMenu() { LoadMenu(GoToSubMenuButton.SubMenuList.System); }
	public void Load_MoneyMenu() { LoadMenu(GoToSubMenuButton.SubMenuList.Money); }

	/// <summary> The small map menu showing small map id. </summary>
	public void Load_SmallmapMenuForItemMall(int id)
	{
		BigMapMenuManager.curSmallMapID = id;
		Load_MapMenu();
	}
}
