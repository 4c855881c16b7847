using UnityEngine;

/// <summary>
/// A fighter's sounds: move, attack, critical, hit, dead, class change.
/// </summary>
public class SoundControl : MonoBehaviour {
	public AudioClip[] Sound = new AudioClip[6];
}
