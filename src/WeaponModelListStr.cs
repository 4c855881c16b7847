using UnityEngine;

/// <summary>
/// The weapons' model prefabs, by model ID.
/// </summary>
public class WeaponModelListStr : MonoBehaviour {
	public static WeaponModelListStr control;
	public GameObject[] Models;

	/// <summary> null for a weapon without model </summary>
	public static GameObject GetModel(int id)
	{
		// loaded on first use when the sample path did not load it
		if(control == null)
			control = (Resources.Load("GamePrefab/Models/Lists/WeaponModelList") as GameObject).GetComponent<WeaponModelListStr>();
		if(id < 0 || id >= control.Models.Length)
			return null;
		return control.Models[id];
	}
}
