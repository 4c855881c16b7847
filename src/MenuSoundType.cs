/// <summary> Sounds of the menus. </summary>
public enum MenuSoundType
{
	click,
}
