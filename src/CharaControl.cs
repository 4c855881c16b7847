using UnityEngine;

/// <summary>
/// A fighter: hero or monster. Stats start at zero; the builder adds to them.
/// </summary>
public class CharaControl : MonoBehaviour {
	public Transform trans;
	public AIPC AI;
	public bool isPlayer;
	public bool isDead;
	public GoodGuy data;
	public Animation model;
	public ChasDefault defaults;
	public GoodGuyBodyLocation body;

	public int HP;
	public int STA_MaxHp;
	public float STA_Atk;
	public float STA_Def;
	public float STA_ASpd;
	public float STA_MSpd;
	public float STA_Crit;
	public float STA_CritD;
	public float STA_Reg;
	public float STA_Pow;
	public float STA_Wgt;
	public float STA_ARange;
	public float STA_DrainBlood;

	void Awake()
	{
		trans = transform;
	}

	/// <summary> Keeps the fighter's data, model and its parts. </summary>
	public void SetChara(GoodGuy data, Animation model, bool isPlayer, ChasDefault defaults)
	{
		this.data = data;
		this.model = model;
		this.isPlayer = isPlayer;
		this.defaults = defaults;
		body = model.GetComponent<GoodGuyBodyLocation>();
	}

	/// <summary> Takes damage; at zero HP a monster is removed (and counted) and a hero falls. </summary>
	public void Hit(int damage)
	{
		if(HP <= 0)
			return;
		HP = Mathf.Max(HP - damage, 0);
		if(HP > 0)
			return;
		if(isPlayer)
			GUIHeroRevive.HeroFall(this);
		else
		{
			AchievementManager.TotalMonsterNum++;
			Destroy(gameObject);
		}
	}

	/// <summary> A skill or attack of this fighter reached target. </summary>
	void OnColliderHitTarget(CharaControl target)
	{
		target.Hit((int)STA_Atk);
	}

	/// <summary> The fallen hero stays dead and leaves the fight. </summary>
	public void NecessarilyDeath(bool death)
	{
		isDead = death;
		gameObject.SetActive(!death);
	}
}
