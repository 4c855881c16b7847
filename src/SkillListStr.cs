using UnityEngine;

/// <summary>
/// The skills' model prefabs, by skill number - 1. The list is loaded on first use and dropped
/// once the party is built.
/// </summary>
public class SkillListStr : MonoBehaviour {
	static SkillListStr control;
	public GameObject[] Models;

	public static Object GetModel(int id)
	{
		if(control == null)
			control = (Resources.Load("GamePrefab/Models/Lists/SkillList") as GameObject).GetComponent<SkillListStr>();
		return control.Models[id];
	}

	public static void Destroy()
	{
		control = null;
	}
}
