using UnityEngine;

/// <summary> Plays the menus' sounds (no audio here: it keeps the last one played). </summary>
public class MenuSoundManager
{
	public static MenuSoundManager instance = new MenuSoundManager();

	public MenuSoundType lastSound;
	public int playCount = 0;

	public void PlayMenuSound(MenuSoundType type)
	{
		lastSound = type;
		playCount++;
	}
}
