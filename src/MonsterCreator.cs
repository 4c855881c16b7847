using UnityEngine;
using System.Collections;

/// <summary>
/// A level's monster maker: builds the BadGuy rows listed in MonsterIDs under the monster root.
/// </summary>
public class MonsterCreator : MonoBehaviour {
	public static MonsterCreator creator;
	public int[] MonsterIDs = new int[0];

	void Awake()
	{
		creator = this;
	}

	void OnDestroy()
	{
		creator = null;
	}

	public IEnumerator CreatePreModels()
	{
		ChaData.ChaRoot[4] = new GameObject("Monsters").transform;
		foreach(int id in MonsterIDs)
		{
			BadGuyTable.BadGuy row = BadGuyTable.rows.Find(r => r.ID == id);
			CharaControl monster = new GameObject("Monster" + id).AddComponent<CharaControl>();
			monster.trans.parent = ChaData.ChaRoot[4];
			monster.STA_MaxHp = monster.HP = (int)row.hp;
			monster.STA_Atk = row.atk;
			monster.STA_Def = row.def;
			yield return null;
		}
	}
}
