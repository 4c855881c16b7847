using UnityEngine;

/// <summary>
/// Behaviour of skill number 01 (effectID "Skill01").
/// </summary>
public class Skill01RE : MonoBehaviour {
	public CharaControl owner;

	void SetSkill(CharaControl owner)
	{
		this.owner = owner;
	}
}
