using UnityEngine;

// An icon button with two looks, normal and selected (the selection of SelectableIconButton);
// superIconSprite is the picture drawn over its frame.
public class SelectableTwoStateButton : SelectableIconButton
{
	public SimpleSprite superIconSprite;
}
