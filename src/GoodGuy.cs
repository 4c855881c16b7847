using UnityEngine;

/// <summary>
/// One hero row of the GoodGuy table (Data/GoodGuy.xml).
/// </summary>
public class GoodGuy {
	public int ID;
	public int classID;				//2 wizard, 4 healer, 9 two weapons
	public int modelID;
	public int secondClassLevel;
	public int secondClassModelID;
	public int thirdClassLevel;
	public int thirdClassModelID;
	public float hpUp;				//per level
	public float atkUp;
	public float defUp;
	/// <summary>
	/// Example: 305 is index 5 on sheet 3.
	/// </summary>
	public int iconID;				//sheet * 100 + index
	/// <summary>
	/// SoundList.GoodList holds three entries, so only 0 to 2 index it.
	/// </summary>
	public int soundID;				//index into SoundList.GoodList
	public float autoAIRadius;
	public int defaultWeaponID = -1;
	public int activeSkill1ID = -1;
	public int activeSkill2ID = -1;
	public int activeSkill5ID = -1;
	public int passiveSkill1ID = -1;
	public int passiveSkill2ID = -1;
	public int passiveSkill3ID = -1;
}
