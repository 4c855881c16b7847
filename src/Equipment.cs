using UnityEngine;

/// <summary>
/// One row of the Equipment table (Data/Equipment.xml): a weapon, armour, gloves, decoration or
/// props item.
/// </summary>
public class Equipment : IItemData {
	public int ItemID;
	public int kind;				//0 weapon, 1 armor, 2 gloves, 3 decoration, 4 props
	public int ModelID;				//weapon model
	public int iconID;				//sheet * 100 + index
	public float AddAttack;
	public float AddProtect;
	public float AddAttackSpeed;
	public float AddMoveSpeed;
	public float AddCrit;
	public float AddEXP;
	public float AddMoney;

	public int AniID { get { return 0; } }
	public int FrameID { get { return iconID % 100; } }
	public int TextureID { get { return iconID / 100; } }
	public ItemTable.ItemType ItemType { get { return kind == 4 ? ItemTable.ItemType.Props : ItemTable.ItemType.Equip; } }

	public void ChangeIconProperty(PropertySprite properties)
	{
		properties.HideAll(true);
	}
}
