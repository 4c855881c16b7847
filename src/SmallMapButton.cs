using UnityEngine;

/// <summary> A stage button of a small map: locked until its needed stage is passed; a press selects it. </summary>
public class SmallMapButton : MapIconButton
{
}
