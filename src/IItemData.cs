using UnityEngine;

/// <summary>
/// An item the bag, slots and icons hold: an Equipment (equipment or props), ActiveSkill or
/// PassiveSkill row.
/// </summary>
public interface IItemData {
	int AniID { get; }
	int FrameID { get; }			//frame on the icon sheet
	int TextureID { get; }			//icon sheet
	ItemTable.ItemType ItemType { get; }
	void ChangeIconProperty(PropertySprite properties);
}
