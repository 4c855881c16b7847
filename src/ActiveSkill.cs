using UnityEngine;

/// <summary>
/// One row of the ActiveSkill table (Data/ActiveSkill.xml). effectID: shorter than 7 characters,
/// or with skill number 54 at characters 5-6, is a god transform; otherwise characters 5-6 give
/// the skill number and the class effectID + "RE" its behaviour.
/// </summary>
public class ActiveSkill : IItemData {
	public int ID;
	public string effectID;
	public int iconID;				//sheet * 100 + index
	public float reloadTime;
	public float atkPercent;
	public float powPercent;
	public float moveSpeed;
	public float duringTime;
	public float ourDRPercent;
	public float ourATKPercent;
	public float ourDEFPercent;
	public float ourMOVPercent;
	public float ourCritPercent;
	public float ourCritDPercent;
	public float ourAPDPercent;
	public float ourDISPercent;
	public float tarDRPercent;
	public float tarATKPercent;
	public float tarDEFPercent;
	public float tarMOVPercent;

	public int AniID { get { return 0; } }
	public int FrameID { get { return iconID % 100; } }
	public int TextureID { get { return iconID / 100; } }
	public ItemTable.ItemType ItemType { get { return ItemTable.ItemType.ActiveSkill; } }

	public void ChangeIconProperty(PropertySprite properties)
	{
		properties.HideAll(true);
	}
}
