using UnityEngine;

/// <summary>
/// Behaviour of the god transform skill.
/// </summary>
public class GodChangeRE : MonoBehaviour {
	public CharaControl owner;

	void SetSkill(CharaControl owner)
	{
		this.owner = owner;
	}
}
