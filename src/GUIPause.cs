using UnityEngine;

/// <summary>
/// The pause panel: shown, it keeps the time scale and stops time.
/// </summary>
public class GUIPause : MonoBehaviour {
	public static float PreTimeScale = 1f;

	void OnEnable()
	{
		PreTimeScale = Time.timeScale;
		Time.timeScale = 0;
	}
}
