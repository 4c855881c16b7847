using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The menus' data (on the object tagged "MenuDataCenter"): the bag, the props bar and one
/// CharacterDataAdapter per hero of PlayerData.PCList.
/// </summary>
public class MenuDataCenter : MonoBehaviour
{
	public PlayerItemBag playerItemBag = new PlayerItemBag();
	public IItemData[] PropsSlot = new IItemData[3];
	public CharacterDataAdapter[] CharacterInfo;

	void Awake()
	{
		CharacterInfo = new CharacterDataAdapter[PlayerData.PCList.Count];
		for (int i = 0; i < CharacterInfo.Length; i++)
			CharacterInfo[i] = new CharacterDataAdapter(PlayerData.PCList[i]);
	}

	public void AllPeopleLearnDefaultSkill()
	{
		for (int i = 0; i < CharacterInfo.Length; i++)
			CharacterInfo[i].LearnDefaultSkill();
	}

	// the highest-ID skills of the tables
	public void AllPeopleLearnTopSkill()
	{
		int[] active = TopIDs(TableReader.Read<ActiveSkill>("Data/ActiveSkill").ConvertAll(s => s.ID));
		int[] passive = TopIDs(TableReader.Read<PassiveSkill>("Data/PassiveSkill").ConvertAll(s => s.ID));
		for (int i = 0; i < CharacterInfo.Length; i++)
			CharacterInfo[i].SetSkills(active, passive);
	}

	public void AllPeopleRecoverToDefaultSkill()
	{
		AllPeopleLearnDefaultSkill();
	}

	static int[] TopIDs(List<int> ids)
	{
		ids.Sort();
		ids.Reverse();
		return ids.ToArray();
	}
}
