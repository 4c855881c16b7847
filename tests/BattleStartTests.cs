using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class BattleStartTests {
	public BattleStartTests()
	{
		Host.Reset();
		PlayerData.LoadPlayerData();
		TestScene.StartBattle(new int[]{0, 1, 3, 4});		//sample heroes of classes 1, 2, 4, 9
	}

	[Fact]
	public void SampleBattleBuildsTheParty()
	{
		// Building the battle through TestScene leaves no StartGame.Instance behind.
		Assert.Null(StartGame.Instance);
		Assert.Equal(15, PlayerData.PCList.Count);
		Assert.Contains("Level11_test1116", Host.LoadedLevels);
		PCControl[] party = ChaData.charaControls;
		Assert.Equal(4, party.Length);
		// hero 0: level x growth + weapon, passive HP x1.1, passive reload cut on skills 0 and 3 (god)
		Assert.Equal(1760, party[0].STA_MaxHp);
		Assert.Equal(1760, party[0].HP);
		Assert.Equal(160f, party[0].STA_Atk);
		Assert.Equal(8f, party[0].Skills[0].ReloadTime);
		Assert.True(party[0].Skills[2].isGodSkill);
		Assert.Equal(58f, party[0].Skills[2].ReloadTime);
		Assert.Same(party[0], party[0].Skills[0].owner);
		Assert.True(party[0].AI.isGo);
		Assert.Equal(1f, party[0].GetComponent<HPBar>().value);
		// class 2 holds its weapon in the left hand, class 9 in both, others in the right
		Assert.Equal(1, party[1].body.leftHand.childCount);
		Assert.Equal(0, party[1].body.rightHand.childCount);
		Assert.Equal(1, party[0].body.rightHand.childCount);
		Assert.Equal(1, party[3].body.leftHand.childCount);
		Assert.Equal(1, party[3].body.rightHand.childCount);
		// class 4 subtracts its weapon's attack; hero 3 takes heal slot 3 % 2
		Assert.Equal(96f, party[2].STA_Atk);
		Assert.Equal(2, ChaData.HealChasNum[1]);
		// flat bonuses first, then the passive percentages: (150 + 6 + 10) x 1.1, (100 + 5) x 1.2
		Assert.Equal(182.6f, party[3].STA_Atk, 3);
		Assert.Equal(126f, party[3].STA_Def, 3);
		Assert.Equal(0f, StateControl.ClearCashBoost);
	}

	[Fact]
	public void ClassThresholdsPickTheModel()
	{
		StartGame start = TestScene.Build(new int[0]);
		PC pc = new PC();
		// Both thresholds are inclusive: level 19 gives model 0, 20 gives model 1 and 40 gives
		// model 2.
		pc.ChaID = 3;				//second class at 20, third at 40
		string[] models = new string[3];
		int[] levels = {19, 20, 40};
		for(int i=0 ; i<3 ; i++)
		{
			pc.Level = levels[i];
			models[i] = start.CreatePC(pc, 0, 0).name;
		}
		Assert.Equal(new[]{"GoodGuy0(Clone)", "GoodGuy1(Clone)", "GoodGuy2(Clone)"}, models);
	}

	[Fact]
	public void OwnHeroesWithEquipmentGapsAndUnknownID()
	{
		PC healer = new PC();
		healer.ChaID = 3;
		healer.Level = 30;
		// -1 marks an empty equipment slot.
		healer.EquipID = new int[]{100002, 200001, -1, 400000};	//weapon, armour, decoration (money +0.2)
		healer.ActiveSkills = new int[]{77, -1, 0};					//the empty slot ends the list
		healer.PassiveSkills = new int[]{-1, 1, 3};					//an empty slot is skipped; 3 cuts skill 0's reload
		// a six-character effect ID has no skill number at characters 5-6: a god transform
		var skills = (Dictionary<int, ActiveSkill>)typeof(ActiveSkillTable).GetField("table", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
		skills[77] = new ActiveSkill { ID = 77, effectID = "Skill7" };
		PC unknown = new PC();
		unknown.ChaID = 99;
		PlayerData.PCList = new List<PC>{healer, unknown};
		PlayerData.GoldDoubleFlag = true;
		TestScene.StartBattle(new int[]{0, 1});

		PCControl h = ChaData.charaControls[0];
		Assert.Equal(600, h.HP);
		// (60 - 4 + 10) x 1.1 = 72.6. Defence has no passive percentage: 45 + 2 + 8 = 55.
		Assert.Equal((60f - 4f + 10f) * 1.1f, h.STA_Atk, 3);
		Assert.Equal(45f + 2f + 8f, h.STA_Def, 3);
		Assert.True(h.Skills[0].isGodSkill);
		Assert.Null(h.Skills[2]);
		// Expected with GoldDoubleFlag set and the decoration's +0.2.
		Assert.Equal(1.2f, StateControl.ClearCashBoost, 3);
		PCControl u = ChaData.charaControls[1];
		// An unknown ChaID still gives a control, with 0 max HP and a log line instead of an
		// exception.
		Assert.Equal(0, u.STA_MaxHp);
		Assert.Contains(Debug.Logs, l => l.Contains("Can't Get PC's Data"));
	}
}
