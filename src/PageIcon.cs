using UnityEngine;

/// <summary> A page tab of the bag or store; a press selects it. </summary>
public class PageIcon : SelectableIconButton
{
}
