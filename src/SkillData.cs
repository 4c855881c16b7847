using UnityEngine;

/// <summary>
/// A hero's active skill: its values from the ActiveSkill table, its owner and reload timer.
/// </summary>
public class SkillData : MonoBehaviour {
	public CharaControl owner;
	public float reload;				//seconds left before the skill can be used again
	public Texture Icon;
	public bool isGodSkill;
	public bool NeedTarget;
	public bool NeedBlock;

	public float ReloadTime;
	public float AtkPercent;
	public float PowPercent;
	public float MoveSpeed;
	public float DuringTime;
	public float OurDRPercent;
	public float OurATKPercent;
	public float OurDEFPercent;
	public float OurMOVPercent;
	public float OurCritPercent;
	public float OurCritDPercent;
	public float OurAPDPercent;
	public float OurDISPercent;
	public float TarDRPercent;
	public float TarATKPercent;
	public float TarDEFPercent;
	public float TarMOVPercent;
}
