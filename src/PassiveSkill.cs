using UnityEngine;

/// <summary>
/// One row of the PassiveSkill table (Data/PassiveSkill.xml): flat bonuses, percentages
/// (1 = unchanged) and a reload change for the active skills listed in skillCoolDownTarget.
/// </summary>
public class PassiveSkill : IItemData {
	public int ID;
	public int iconID;				//sheet * 100 + index
	public float addMaxHp;
	public float AddAttack;
	public float AddProtect;
	public float addAPD;
	public float addMOV;
	public float addCrit;
	public float addCritD;
	public float addREG;
	public float addPOW;
	public float addWGT;
	public float ATKRange;
	public float addDrainBloodWhenNormalAttack;
	public float HPPercent = 1f;
	public float ATKPercent = 1f;
	public float DEFPercent = 1f;
	public float addSkillReloadTime;
	public int[] skillCoolDownTarget = new int[0];	//active skill IDs

	public int AniID { get { return 0; } }
	public int FrameID { get { return iconID % 100; } }
	public int TextureID { get { return iconID / 100; } }
	public ItemTable.ItemType ItemType { get { return ItemTable.ItemType.PassiveSkill; } }

	public void ChangeIconProperty(PropertySprite properties)
	{
		properties.HideAll(true);
	}
}
