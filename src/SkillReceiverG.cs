using UnityEngine;

/// <summary>
/// The god transform's side: the reload time shared by every god skill.
/// </summary>
public class SkillReceiverG : MonoBehaviour {
	public static float ReloadTime;
}
