/*
 * Derives each hero sound set's six names by adding a suffix to one base name.
 */
using UnityEngine;

/// <summary>
/// The heroes' sound names, indexed by GoodGuy.soundID.
/// </summary>
public class SoundList {
	public class GoodSound
	{
		public string MoveSound, AtkSound, CritSound, HitSound, DeadSound, ChangeSound;

		/// <summary>
		/// Example: "Magic" gives MagicMove, MagicAtk, MagicCrit, MagicHit, MagicDead and
		/// MagicChange.
		/// </summary>
		public GoodSound(string name)
		{
			MoveSound = name + "Move";
			AtkSound = name + "Atk";
			CritSound = name + "Crit";
			HitSound = name + "Hit";
			DeadSound = name + "Dead";
			ChangeSound = name + "Change";
		}
	}

	public static GoodSound[] GoodList = { new GoodSound("Sword"), new GoodSound("Magic"), new GoodSound("Heal") };
}
