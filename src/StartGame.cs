/*
 * Builds a playable level when the scene starts. Start copies the dummy-player flag and runs the
 * Load coroutine. Load sets up character root transforms and builds a default roster when no PCs
 * exist. It then spawns one PCControl per team member through CreatePC, loads the level scene
 * additively, prepares monsters, sets the start area, starts each character's AI and finally
 * destroys its own GameObject. CreatePC builds a character from table data, stacking level,
 * equipment and passive bonuses, and GetActiveSkill turns a skill ID into a disabled skill object.
 * Progress goes to LevelLoader.instance.LoadingValue whenever a loader exists.
 */
using UnityEngine;
using System.Collections;

public class StartGame : MonoBehaviour {

	public static bool isTestScene;			//測試場景
	/// <summary>
	/// Set in Awake and cleared in OnDestroy, so it is null again once Load finishes and destroys
	/// this object.
	/// </summary>
	public static StartGame Instance
	{
		get{ return instance;}
	}
	static StartGame instance;

	/// <summary>
	/// Read only when LevelLoader.instance is null; an empty string skips scene loading and sets
	/// isTestScene instead.
	/// </summary>
	public string LevelName = "Level11_test1116";			//不需要讀取場景時輸入空字串
	public int AreaStart;
	/// <summary>
	/// A non-negative value makes Load start at that area with RetryExp and the retry flag; Load
	/// then resets both to -1 and 0, so the next load starts at AreaStart.
	/// </summary>
	public static int RetryStart = -1;
	public static int RetryExp = 0;
	
	public bool useDummyPlayers;
	/// <summary>
	/// Static copy of the inspector flag, written in Start before Load runs.
	/// </summary>
	public static bool UseDummyPlayers = true;

	/// <summary>
	/// Clears the static instance and the scene references held by this component.
	/// </summary>
	void OnDestroy()
	{
		instance = null;

		Player0Parent = null;
		NPCsParent = null;
		Monsters0Parent = null;
		DefaultModelTarget = null;
	}

	void Awake ()
	{
		instance = this;
		useGUILayout = false;
	}

	public Transform Player0Parent;
	public Transform NPCsParent;
	public Transform Monsters0Parent;

	public GameObject DefaultModelTarget;
	
	private void Start ()
	{
		// Copied before the coroutine starts, so the static value is current for everything Load
		// triggers.
		UseDummyPlayers = useDummyPlayers;

		if(LevelLoader.instance != null)
			LevelLoader.instance.LoadingValue = 0.1f;

		StartCoroutine(Load());
	}
	
	public IEnumerator Load ()
	{
		yield return new WaitForSeconds(0.2f);
		
		// Six root slots; this method fills the playerID slot, slot 5 for NPCs and slot 4 for
		// monsters.
		ChaData.ChaRoot = new Transform[6];
		
		// With dummy players on and fewer than two PCs, the whole block is skipped, so no
		// characters are created and charaControls is not set by this call.
		if(!useDummyPlayers || PlayerData.PCList.Count >= 2)
		{
			if(Player0Parent == null)
				ChaData.ChaRoot[PlayerData.playerID] = new GameObject(ChaData.rootCharaName + PlayerData.playerID).transform;
			else
				ChaData.ChaRoot[PlayerData.playerID] = Player0Parent;
			
			if(NPCsParent == null)
				ChaData.ChaRoot[5] = new GameObject("NPCs").transform;
			else
				ChaData.ChaRoot[5] = NPCsParent;

			if(LevelLoader.instance != null)
				LevelLoader.instance.LoadingValue = 0.15f;

			// Only runs with an empty roster: model lists and data tables are loaded on a
			// temporary object, and the loop reads GoodGuyTable only after a 2.5-second wait.
			if(PlayerData.PCList.Count <1)
			{
				GoodGuyModelListStr.control = (Instantiate(Resources.Load("GamePrefab/Models/Lists/GoodGuyModelList")) as GameObject).GetComponent<GoodGuyModelListStr>();		//人物模型選項初始化
				WeaponModelListStr.control = (Instantiate(Resources.Load("GamePrefab/Models/Lists/WeaponModelList")) as GameObject).GetComponent<WeaponModelListStr>();		//裝備模型選項初始化

				GameObject temp = new GameObject("ttt");										//Table初始化
				temp.AddComponent<GoodGuyTable>().Load();
				temp.AddComponent<BadGuyTable>().Load();
				temp.AddComponent<ActiveSkillTable>().Load();
				temp.AddComponent<PassiveSkillTable>().Load();
				temp.AddComponent<EquipmentTable>().Load();
				temp.AddComponent<MonsterAITable>().Load();
				temp.AddComponent<DropBoxTable>().Load();
				temp.AddComponent<DropTable>().Load();
				temp.AddComponent<TextTable>().Load();

				yield return new WaitForSeconds(2.5f);
				// Character IDs 0 to 14 each become a level-50 PC with the default weapon in slot
				// 0 and three empty slots (-1).
				for (int a = 0; a < 15; a++)
				{
					PC newPC = new PC();
					newPC.Level = 50;
					newPC.ChaID = a;
					
					GoodGuy goodData = GoodGuyTable.get_GoodGuy(a);
					
					newPC.EquipID = new int[]{goodData.defaultWeaponID, -1, -1, -1};
					newPC.ActiveSkills[0] = goodData.activeSkill1ID;
					newPC.ActiveSkills[1] = goodData.activeSkill2ID;
					newPC.ActiveSkills[2] = goodData.activeSkill5ID;
					newPC.PassiveSkills[0] = goodData.passiveSkill1ID;
					newPC.PassiveSkills[1] = goodData.passiveSkill2ID;
					newPC.PassiveSkills[2] = goodData.passiveSkill3ID;
					
					PlayerData.PCList.Add(newPC);
				}
				// Team is the inspector array of four ints, so the team comes from this component
				// only when the default roster was built.
				PlayerData.team = Team;
				PlayerData.props = new int[]{900000, -1, 920000};

				// Only the holder object is destroyed; by this point the loop above has already
				// read the table data it needs.
				Destroy(temp);
			}

			// ClearCashBoost starts at 1 only when both the version flag and the player's gold
			// flag are set, otherwise 0. CreatePC adds each item's AddMoney to it, so this reset
			// must come before the CreatePC loop.
			if(VersionControl.Ver_DoubleGold)
			{
				if(PlayerData.GoldDoubleFlag)
					StateControl.ClearCashBoost = 1f;
				else
					StateControl.ClearCashBoost = 0f;
			}
			else
				StateControl.ClearCashBoost = 0f;

			// pcs holds PCList indices; charaControls and ControlsPreNum are sized to match, with
			// slot i meaning team position i.
			int[] pcs = PlayerData.GetTeamPCsID();
			
			ChaData.charaControls = new PCControl[pcs.Length];
			ChaData.ControlsPreNum = new int[pcs.Length];
			
			// initailize heal char num
			for(int i=0 ; i<ChaData.HealChasNum.Length ; i++)
			{
				// Every heal slot is reset to -1 before CreatePC records healer party positions.
				ChaData.HealChasNum[i] = -1;
				ChaData.HealChasTarget[i] = -1;
			}
			
			for(int i=0;i<pcs.Length;i++)
			{
				// CreatePC receives the PC, its PCList index as serial and its team position; a
				// 0.1-second wait follows each character.
				ChaData.charaControls[i] = CreatePC(PlayerData.PCList[pcs[i]], pcs[i], i);
				ChaData.ControlsPreNum[i] = i;
				
				yield return new WaitForSeconds(0.1f);
			}
			
			if(LevelLoader.instance != null)
				LevelLoader.instance.LoadingValue = 0.3f;
		}
		
		yield return new WaitForSeconds(0.1f);

		//關卡讀取
		if(LevelName.Length > 0)
		{
			// The loader's stageName takes priority over LevelName. When DownloadObb.ab exists,
			// its Load runs before the additive scene load of the same name.
			if(LevelLoader.instance != null)
			{
				if(DownloadObb.ab != null)
					DownloadObb.ab.Load(LevelLoader.instance.stageName);
				Application.LoadLevelAdditive(LevelLoader.instance.stageName);
			}
			else
			{
				if(DownloadObb.ab != null)
					DownloadObb.ab.Load(LevelName);
				Application.LoadLevelAdditive(LevelName);
			}

		}
		else
			isTestScene = true;
		
		yield return new WaitForSeconds(0.3f);
		if(LevelLoader.instance != null)
			LevelLoader.instance.LoadingValue = 0.6f;
		
		// With a MonsterCreator, Load waits for CreatePreModels to finish. Otherwise slot 4 takes
		// Monsters0Parent, or a new "Monsters" object if that is also null.
		if(MonsterCreator.creator != null)
			yield return StartCoroutine(MonsterCreator.creator.CreatePreModels());
		else
		{
			if(ChaData.ChaRoot[4] == null)
				ChaData.ChaRoot[4] = Monsters0Parent;
			if(ChaData.ChaRoot[4] == null)
				ChaData.ChaRoot[4] = new GameObject("Monsters").transform;
		}

		if(LevelLoader.instance != null)
			LevelLoader.instance.LoadingValue = 0.8f;

		SkillListStr.Destroy();

		yield return new WaitForSeconds(0.1f);

		//設定關卡初始值
		if(RetryStart < 0)
			StateControl.setStart(AreaStart, 0, false);
		else
			StateControl.setStart(RetryStart, RetryExp, true);

		RetryStart = -1;
		RetryExp = 0;

		//初始化角色狀態
		HPBar hpBar = null;
		// For each character, in order: skills are set, AI is started with false, and an HPBar, if
		// present, is bound to it.
		for(int i=0 ; i<ChaData.charaControls.Length ; i++)
		{
			ChaData.charaControls[i].SetSkill();
			
			ChaData.charaControls[i].AI.Go(false);

			hpBar = ChaData.charaControls[i].GetComponent<HPBar>();
			if(hpBar != null)
				hpBar.HPSet(ChaData.charaControls[i]);
		}
		
		if(LevelLoader.instance != null)
			LevelLoader.instance.LoadingValue = 0.8f;

		yield return new WaitForSeconds(0.1f);
		StateControl.AreaStart();
		
		if(LevelLoader.instance != null)
			LevelLoader.instance.LoadingValue = 1f;

		yield return new WaitForSeconds(0.1f);

		//Set level ending
		if(LevelLoader.instance != null)
			LevelLoader.instance.loading.Hide(true);

		ButtonTest.BossHpBarPreHeight = ButtonTest.BossHpBarPreWidth = 1f;
		ButtonTest.BossHpBarWidth = 2f;
		ButtonTest.BossHpBarHeight = 1.5f;
		
		// Ends this component; OnDestroy then clears Instance and the scene references.
		Destroy(gameObject);
	}
	
	/// <summary>
	/// Copied into PlayerData.team only when Load builds the default roster.
	/// </summary>
	public int[] Team = new int[4];
	public PCControl CreatePC (PC pc, int serial, int partyNum)
	{
		// A missing table entry logs a warning and falls back to a blank GoodGuy, so the field
		// reads below still have an object.
		GoodGuy goodData = GoodGuyTable.get_GoodGuy(pc.ChaID);
		if(goodData == null)
		{
			Debug.LogWarning("Can't Get PC's Data");
			goodData = new GoodGuy();
		}
		
		//===Character===
		int modelVersion = -1;
		// Third class is checked first. For example, with secondClassLevel 20 and thirdClassLevel
		// 40, level 50 picks thirdClassModelID, level 30 picks secondClassModelID and level 10
		// picks modelID.
		if(pc.Level >= goodData.thirdClassLevel)
			modelVersion = goodData.thirdClassModelID;
		else if(pc.Level >= goodData.secondClassLevel)
			modelVersion = goodData.secondClassModelID;
		else
			modelVersion = goodData.modelID;

		// The template must carry ChasDefault; the mesh goes under its targetModel with a zeroed
		// local pose, and the object is named after the mesh and placed under the player's root.
		GameObject PCObject = (GameObject)Instantiate(DefaultModelTarget);
		ChasDefault pcd = PCObject.GetComponent<ChasDefault>();

		Animation CharaMesh = (Animation)Instantiate(GoodGuyModelListStr.GetAnimation(modelVersion));

		CharaMesh.transform.parent = pcd.targetModel;
		CharaMesh.transform.localPosition = Vector3.zero;
		CharaMesh.transform.localRotation = Quaternion.identity;

		PCObject.name = CharaMesh.name;
		PCObject.transform.parent = ChaData.ChaRoot[PlayerData.playerID];


		// The six sound slots are filled in order: move, attack, crit, hit, dead and change, from
		// the sound entry at soundID.
		pcd.soundController.Sound[0] = GetSound.GetGoodGuySound(SoundList.GoodList[goodData.soundID].MoveSound);
		pcd.soundController.Sound[1] = GetSound.GetGoodGuySound(SoundList.GoodList[goodData.soundID].AtkSound);
		pcd.soundController.Sound[2] = GetSound.GetGoodGuySound(SoundList.GoodList[goodData.soundID].CritSound);
		pcd.soundController.Sound[3] = GetSound.GetGoodGuySound(SoundList.GoodList[goodData.soundID].HitSound);
		pcd.soundController.Sound[4] = GetSound.GetGoodGuySound(SoundList.GoodList[goodData.soundID].DeadSound);
		pcd.soundController.Sound[5] = GetSound.GetGoodGuySound(SoundList.GoodList[goodData.soundID].ChangeSound);

		PCControl pcControl = PCObject.AddComponent<PCControl>();

		// iconID packs two numbers: 1203 gives GetPCIcon(12, 3). ChaID here is the party position,
		// while PCID is the PCList index.
		pcControl.PCIcon = GetIcon.GetPCIcon(goodData.iconID / 100, goodData.iconID % 100);
		pcControl.ChaID = partyNum;
		pcControl.PCIconXOff = GetIconXOff(pc.ChaID);
		pcControl.PCID = serial;
		pcControl.SetChara(goodData, CharaMesh, true, pcd);
		
		//Initial Self handle unit function
		pcControl.trans.localScale = Vector3.one;
		pcControl.EXPBoost = 0;
		pcControl.ClassChangeLV[0] = goodData.secondClassLevel;
		pcControl.ClassChangeLV[1] = goodData.thirdClassLevel;
		pcControl.ClassChangeModel[0] = goodData.secondClassModelID;
		pcControl.ClassChangeModel[1] = goodData.thirdClassModelID;
		
		//===Initial Data===
		pcControl.level = pc.Level;
		
		//ATTR
		pcControl.STA_MaxHp += (int)(pc.Level * goodData.hpUp);
		// Growth is Level times the per-level rate, added to current values; HP is truncated, so
		// level 50 with hpUp 12.5 adds 625.
		pcControl.STA_Atk += pc.Level * goodData.atkUp;
		pcControl.STA_Def += pc.Level * goodData.defUp;
		
		//Weapon		
		if(pc.EquipID[0] >= 0)
		{
			// Only slot 0 gets a model. Class 2 holds it in the left hand, class 9 gets one copy
			// in each hand, and every other class uses the right hand; each copy gets a zeroed
			// local pose.
			Equipment equip = EquipmentTable.get_Equip(pc.EquipID[0]);

			GameObject weapon = WeaponModelListStr.GetModel(equip.ModelID);
			if(weapon != null)
			{
				GameObject weaponObject = (GameObject)Instantiate(weapon);
				
				//weapon's location
				if(goodData.classID == 2)		//wizard
				{
					//Swt_r
					weaponObject.transform.parent = CharaMesh.gameObject.GetComponent<GoodGuyBodyLocation>().leftHand;
				}

				else if(goodData.classID == 9)	//Swt rr
				{
					weaponObject.transform.parent = CharaMesh.gameObject.GetComponent<GoodGuyBodyLocation>().leftHand;
					
					GameObject weaponObject2 = (GameObject)Instantiate(weapon);
					weaponObject2.transform.parent = CharaMesh.gameObject.GetComponent<GoodGuyBodyLocation>().rightHand;
					weaponObject2.transform.localPosition = Vector3.zero;
					weaponObject2.transform.localRotation = Quaternion.Euler(0, 0, 0);
					weaponObject2.transform.localScale = Vector3.one;
				}

				else							//general formula
				{
					weaponObject.transform.parent = CharaMesh.gameObject.GetComponent<GoodGuyBodyLocation>().rightHand;
				}
				
				weaponObject.transform.localPosition = Vector3.zero;
				weaponObject.transform.localRotation = Quaternion.Euler(0, 0, 0);
				weaponObject.transform.localScale = Vector3.one;
			}
			
			//ATTR
			if(goodData.classID == 4)
				pcControl.STA_Atk -= equip.AddAttack;
			else
				pcControl.STA_Atk += equip.AddAttack;

			// Attack is subtracted for classID 4 and added otherwise; the other bonuses are added.
			// AddMoney goes into the shared ClearCashBoost, so it sums over every character
			// created in this load.
			pcControl.STA_Def += equip.AddProtect;
			pcControl.STA_ASpd += equip.AddAttackSpeed;
			pcControl.STA_MSpd += equip.AddMoveSpeed;
			pcControl.STA_Crit += equip.AddCrit;
			pcControl.EXPBoost += equip.AddEXP;
			StateControl.ClearCashBoost += equip.AddMoney;
		}
		
		//Equipmnet
		for(int i=1 ; i<pc.EquipID.Length ; i++)
		{
			// Slots 1 onward add the same stats as slot 0 but create no models.
			if(pc.EquipID[i] >= 0)
			{
				Equipment equip = EquipmentTable.get_Equip(pc.EquipID[i]);
				
				//ATTR
				if(goodData.classID == 4)
					pcControl.STA_Atk -= equip.AddAttack;
				else
					pcControl.STA_Atk += equip.AddAttack;
				
				pcControl.STA_Def += equip.AddProtect;
				pcControl.STA_ASpd += equip.AddAttackSpeed;
				pcControl.STA_MSpd += equip.AddMoveSpeed;
				pcControl.STA_Crit += equip.AddCrit;
				pcControl.EXPBoost += equip.AddEXP;
				StateControl.ClearCashBoost += equip.AddMoney;
			}
		}
		
		
		//SKill Active
		for(int i=0 ; i<pc.ActiveSkills.Length ; i++)
		{
			// Stops at the first negative ID, so slots after an empty one are never read;
			// Skills[i] is null when GetActiveSkill finds no data.
			if(pc.ActiveSkills[i] < 0)
				break;
			
			pcControl.Skills[i] = GetActiveSkill(pc.ActiveSkills[i], pcControl);
			if(pcControl.Skills[i] != null)
			{
				pcControl.Skills[i].transform.parent = PCObject.transform;
				pcControl.Skills[i].transform.localPosition = Vector3.zero;
			}
		}
		
		//Passive
		float HPPercent = 1f;
		float ATKPercent = 1f;
		float DEFPercent = 1f;
		
		for(int i=0 ; i<pc.PassiveSkills.Length ; i++)
		{
			// Unlike active skills, an empty passive slot is skipped and later slots are still
			// applied.
			if(pc.PassiveSkills[i] < 0)
				continue;
			
			PassiveSkill passive = PassiveSkillTable.get_PassiveSkill(pc.PassiveSkills[i]);
			if(passive != null)
			{
				pcControl.STA_MaxHp += (int)passive.addMaxHp;
				pcControl.STA_Atk += passive.AddAttack;
				pcControl.STA_Def += passive.AddProtect;
				pcControl.STA_ASpd += passive.addAPD;
				pcControl.STA_MSpd += passive.addMOV;
				pcControl.STA_Crit += passive.addCrit;
				pcControl.STA_CritD += passive.addCritD;
				pcControl.STA_Reg += passive.addREG;
				pcControl.STA_Pow += passive.addPOW;
				pcControl.STA_Wgt += passive.addWGT;
				pcControl.STA_ARange += passive.ATKRange;
				pcControl.STA_DrainBlood += passive.addDrainBloodWhenNormalAttack;
				
				// Multipliers compound: two passives with HPPercent 1.2 and 1.1 give 1.32, which
				// is applied once after all flat bonuses.
				HPPercent *= passive.HPPercent;
				ATKPercent *= passive.ATKPercent;
				DEFPercent *= passive.DEFPercent;
				
				for(int a=0 ; a<passive.skillCoolDownTarget.Length ; a++)
				{
					for(int b=0 ; b<pc.ActiveSkills.Length ; b++)
					{
						if(pc.ActiveSkills[b] >= 0 && pc.ActiveSkills[b] == passive.skillCoolDownTarget[a] && pcControl.Skills[b] != null)
						{
							// Skills[b] is null after an empty slot or when GetActiveSkill found no
							// data for that ID; such a slot is skipped.
							pcControl.Skills[b].ReloadTime += passive.addSkillReloadTime;
						}
					}
				}
			}
		}
		
		// For example, MaxHp 1000 times 1.32 gives 1320; the int cast truncates any fraction.
		pcControl.STA_MaxHp = (int)(pcControl.STA_MaxHp * HPPercent);
		pcControl.STA_Atk = pcControl.STA_Atk * ATKPercent;
		pcControl.STA_Def = pcControl.STA_Def * DEFPercent;
		
		// Healers get 0 as the second AI argument and record their party position in HealChasNum
		// at index ChaID % 2, so ChaID 7 writes slot 1.
		if(goodData.classID == 4)	//Healer
		{
			PCObject.AddComponent<AIPC>().SetAI(goodData.autoAIRadius, 0);
			ChaData.HealChasNum[pc.ChaID % 2] = partyNum;
		}
		else
			PCObject.AddComponent<AIPC>().SetAI(goodData.autoAIRadius, -1);
		
		return pcControl;
	}
	
	public SkillData GetActiveSkill(int skillID, CharaControl control)
	{
		// Returns null, with a warning, when the ID is not in the table; CreatePC then leaves that
		// slot null.
		ActiveSkill skillData = ActiveSkillTable.get_ActiveSkill(skillID);
		if(skillData == null)
		{
			Debug.LogWarning("Skill ID " + skillID + " not found!");
			return null;
		}

		GameObject skillObject;
		SkillData skill;

		// effectID is read as a fixed layout: characters 5 and 6 hold the two-digit skill number.
		// An ID shorter than 7 characters, or one whose number is 54, takes the god-transform
		// path.
		if(skillData.effectID.Length < 7 || int.Parse(skillData.effectID.Substring(5, 2)) == 54)
		{
			// The god path builds a bare object, adds GodChangeRE by name and stores the reload
			// time in static SkillReceiverG.
			skillObject = new GameObject("TransformGod");
			skillObject.AddComponent("GodChangeRE");
			skill = skillObject.AddComponent<SkillData>();

			skill.NeedTarget = false;
			skill.NeedBlock = true;
			skill.isGodSkill = true;
			SkillReceiverG.ReloadTime = skillData.reloadTime;
		}
		else
		{
			// The model list is indexed by skill number minus one, so number 12 uses GetModel(11);
			// the behaviour component is added by the name effectID + "RE".
			skillObject = (GameObject)Instantiate(SkillListStr.GetModel(int.Parse(skillData.effectID.Substring(5, 2)) - 1));
			skillObject.AddComponent(skillData.effectID + "RE");
			skill = skillObject.AddComponent<SkillData>();
			
			skill.NeedTarget = isSkillNeedTarget(int.Parse(skillData.effectID.Substring(5, 2)));
			skill.NeedBlock = isSkillNeedBlock(int.Parse(skillData.effectID.Substring(5, 2)));
		}

		// SetSkill is sent while the object is still active, and only then is the object hidden.
		skillObject.SendMessage("SetSkill", control);
		skillObject.SetActive(false);

		//Data
		skill.Icon = GetIcon.GetSkillIcon(skillData.iconID / 100, skillData.iconID % 100);
		
		skill.ReloadTime = skillData.reloadTime;
		skill.AtkPercent = skillData.atkPercent;
		skill.PowPercent = skillData.powPercent;
		skill.MoveSpeed = skillData.moveSpeed;
		skill.DuringTime = skillData.duringTime;
		
		skill.OurDRPercent = skillData.ourDRPercent;
		skill.OurATKPercent = skillData.ourATKPercent;
		skill.OurDEFPercent = skillData.ourDEFPercent;
		skill.OurMOVPercent = skillData.ourMOVPercent;
		skill.OurCritPercent = skillData.ourCritPercent;
		skill.OurCritDPercent = skillData.ourCritDPercent;
		skill.OurAPDPercent = skillData.ourAPDPercent;
		skill.OurDISPercent = skillData.ourDISPercent;
		skill.TarDRPercent = skillData.tarDRPercent;
		skill.TarATKPercent = skillData.tarATKPercent;
		skill.TarDEFPercent = skillData.tarDEFPercent;
		skill.TarMOVPercent = skillData.tarMOVPercent;
		
		return skill;
	}
	
	/// <summary>
	/// Returns true for the listed skill numbers only; any other number, including ones outside the
	/// list, returns false.
	/// </summary>
	public bool isSkillNeedBlock(int skill)
	{
		switch(skill)
		{
		case 3:
		case 6:		//Self AllParameters + Self AllReload
		case 9:		//Scope DEF Down
		case 10:	//Repair
		case 11:	//Teleport
		case 12:	//Scope AttributesDown
		case 15:	//Curse
		case 18:	//Scope MissTarget
		case 19:	//Scope DEF Up
		case 20:	//Scope APT Up
		case 24:	//Partition
		case 25:	//Poison Attack
		case 26:	//Scope Reset Reload Time
		case 27:	//Reset BLuePointChargeTime
		case 28:	//Reset OwnReload1,2
		case 29:	//Wish
		case 30:	//Stigmata of Revival
		case 31:	//Self Absolute Defend
		case 32:	//霹靂電撃
		case 33:	//Balance
		case 34:	//Scope DEF Down
		case 35:	//Power Delete
		case 36:	//AtkUp when Under HpLine
		case 37:	//SkillTimeZero
		case 38:	//ChangeElementStone
		case 39:	//ASprUp,MoveDown + AtkUp,DefDown
		case 40:	//PoisonCloud
		case 43:	//Freeze
		case 44:	//MOSAttack
		case 45:	//MirrowThings
		case 46:	//Callback !!
		case 47:	//Duplicate !!
		case 48:	//Scope-Silence
		case 49:	//ReloadUp, Duplicate Skill !!!!!!!!!!!!!
		case 50:	//SPUp, Self-Single Skill !!!
		case 58:	//Scope Invisible
			return true;
		default:
			return false;
		}
	}
	
	/// <summary>
	/// True only for skill numbers 4, 8, 16 and 77.
	/// </summary>
	public bool isSkillNeedTarget(int skill)
	{
		switch(skill)
		{
		case 4:		//BuffShield
		case 8:		//BuffShipJump
		case 16:	//SingleMan
		case 77:	//BelleBuff
			return true;
		default:
			break;
		}
		
		return false;
	}
	
	/// <summary>
	/// Characters 2 and 6 get the wider offset 0.234375; every other ID gets 0.15625.
	/// </summary>
	public float GetIconXOff(int chaID)
	{
		switch(chaID)
		{
		case 2:
		case 6:
			return 0.234375f;
		default:
			break;
		}
		
		return 0.15625f;
	}
}
