using UnityEngine;

/// <summary>
/// A hero the player owns. -1 = no equipment / skill in that slot.
/// </summary>
public class PC {
	public int Level = 1;
	public int ChaID;						//GoodGuy ID
	public int[] EquipID = {-1, -1, -1, -1};		//weapon, armor, gloves, decoration
	public int[] ActiveSkills = {-1, -1, -1};
	public int[] PassiveSkills = {-1, -1, -1};
}
