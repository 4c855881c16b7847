using UnityEngine;

/// <summary>
/// A hero of the party.
/// </summary>
public class PCControl : CharaControl {
	public int ChaID;					//number in the party
	public int PCID;					//index in PlayerData.PCList
	public int level;
	public Texture PCIcon;
	public float PCIconXOff;
	public float EXPBoost;
	public int[] ClassChangeLV = new int[2];
	public int[] ClassChangeModel = new int[2];
	public SkillData[] Skills = new SkillData[3];

	/// <summary> Sets the hero going: full HP, each skill owned and reloaded. </summary>
	public void SetSkill()
	{
		HP = STA_MaxHp;
		foreach(SkillData skill in Skills)
		{
			if(skill == null)
				continue;
			skill.owner = this;
			skill.reload = 0;
		}
	}
}
