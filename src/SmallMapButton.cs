using UnityEngine;

/// <summary> A stage button of a small map; a press selects it. </summary>
public class SmallMapButton : SelectableIconButton
{
}
