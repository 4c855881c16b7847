using UnityEngine;

/// <summary>
/// The marks drawn over an icon, each shown or hidden (all hidden at first).
/// </summary>
public class PropertySprite
{
	public enum IconProperty
	{
		lockedState,
		checkedState,
	}

	public bool[] hidden = { true, true };

	public void Hide(IconProperty property, bool tf)
	{
		hidden[(int)property] = tf;
	}

	public void HideAll(bool tf)
	{
		for (int i = 0; i < hidden.Length; i++)
			hidden[i] = tf;
	}
}
