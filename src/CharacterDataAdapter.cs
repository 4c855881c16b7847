using UnityEngine;

/// <summary>
/// A hero (PC) as the menus see it: its skills as table rows; changes are written back to the PC.
/// </summary>
public class CharacterDataAdapter
{
	public PC pc;
	public IItemData[] activeSkillData;
	public IItemData[] passiveSkillData;

	public CharacterDataAdapter(PC _pc)
	{
		pc = _pc;
		activeSkillData = new IItemData[pc.ActiveSkills.Length];
		passiveSkillData = new IItemData[pc.PassiveSkills.Length];
		SetSkills(pc.ActiveSkills, pc.PassiveSkills);
	}

	public void Set_ActiveSkill(int index, IItemData skill)
	{
		activeSkillData[index] = skill;
		pc.ActiveSkills[index] = skill == null ? -1 : ((ActiveSkill)skill).ID;
	}

	public void Set_PassiveSkill(int index, IItemData skill)
	{
		passiveSkillData[index] = skill;
		pc.PassiveSkills[index] = skill == null ? -1 : ((PassiveSkill)skill).ID;
	}

	/// <summary> Skills by ID (-1 = none), one per slot. </summary>
	public void SetSkills(int[] activeIDs, int[] passiveIDs)
	{
		for (int i = 0; i < activeSkillData.Length; i++)
			Set_ActiveSkill(i, ActiveSkillTable.get_ActiveSkill(activeIDs[i]));
		for (int i = 0; i < passiveSkillData.Length; i++)
			Set_PassiveSkill(i, PassiveSkillTable.get_PassiveSkill(passiveIDs[i]));
	}

	// the hero's own skills (GoodGuy table)
	public void LearnDefaultSkill()
	{
		GoodGuy g = GoodGuyTable.get_GoodGuy(pc.ChaID);
		SetSkills(new int[]{g.activeSkill1ID, g.activeSkill2ID, g.activeSkill5ID},
			new int[]{g.passiveSkill1ID, g.passiveSkill2ID, g.passiveSkill3ID});
	}

	public void ClearWearingEquip(int slot)
	{
		pc.EquipID[slot] = -1;
	}

	public bool ClearAllSkill()
	{
		SetSkills(new int[]{-1, -1, -1}, new int[]{-1, -1, -1});
		return true;
	}
}
