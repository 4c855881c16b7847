/*
 * Holds the sound, music and vibration switches; the reset turns all three on and stores 1 for
 * each.
 */
using UnityEngine;

/// <summary>
/// The system options, saved in PlayerPrefs.
/// </summary>
public class SystemData {
	public static bool sound = true;
	public static bool music = true;
	public static bool vibration = true;

	public static void SetDefaultSystemOption()
	{
		sound = true;
		music = true;
		vibration = true;
		PlayerPrefs.SetInt("Sound", 1);
		PlayerPrefs.SetInt("Music", 1);
		PlayerPrefs.SetInt("Vibration", 1);
		// Writes the prefs out now, not only when the game quits.
		PlayerPrefs.Save();
	}
}
