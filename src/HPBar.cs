using UnityEngine;

/// <summary>
/// A fighter's HP bar: value is its HP share, 0 to 1.
/// </summary>
public class HPBar : MonoBehaviour {
	public CharaControl chara;
	public float value;

	public void HPSet(CharaControl chara)
	{
		this.chara = chara;
		Update();
	}

	void Update()
	{
		if(chara != null)
			value = (float)chara.HP / chara.STA_MaxHp;
	}
}
