/// <summary> What an icon shows. </summary>
public enum IconType
{
	Equip,
	Props,
	Skill,
}
