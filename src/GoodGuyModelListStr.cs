using UnityEngine;

/// <summary>
/// The heroes' model prefabs, by model ID.
/// </summary>
public class GoodGuyModelListStr : MonoBehaviour {
	public static GoodGuyModelListStr control;
	public GameObject[] Models;

	public static Object GetAnimation(int id)
	{
		// loaded on first use when the sample path did not load it
		if(control == null)
			control = (Resources.Load("GamePrefab/Models/Lists/GoodGuyModelList") as GameObject).GetComponent<GoodGuyModelListStr>();
		return control.Models[id].GetComponent<Animation>();
	}
}
