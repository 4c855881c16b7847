using UnityEngine;

/// <summary>
/// Icons: frame `index` of icon sheet `sheet`. Without art each icon is a blank texture named
/// after its sheet and frame.
/// </summary>
public static class GetIcon {
	public static Texture GetPCIcon(int sheet, int index)
	{
		return Icon("PCIcon", sheet, index);
	}

	public static Texture GetSkillIcon(int sheet, int index)
	{
		return Icon("SkillIcon", sheet, index);
	}

	static Texture Icon(string kind, int sheet, int index)
	{
		Texture icon = new Texture2D(1, 1);
		icon.name = kind + sheet + "_" + index;
		return icon;
	}
}
