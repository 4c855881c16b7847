using UnityEngine;

/// <summary>
/// Loads sound clips from Resources/Sounds; null when the clip is not there.
/// </summary>
public static class GetSound {
	public static AudioClip GetGoodGuySound(string name)
	{
		return Resources.Load("Sounds/GoodGuy/" + name) as AudioClip;
	}
}
