using UnityEngine;

/// <summary>
/// The level's areas, in the order they are fought (the level scene fills it).
/// </summary>
public class MapData {
	public static GameObject[] Areas = new GameObject[0];
}
