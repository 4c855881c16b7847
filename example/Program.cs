// The start: builds the battle scene as Unity would load it (a StartGame with its inspector
// fields), runs frames until StartGame has removed itself, then prints the party it built.
using System;
using UnityEngine;

class Program {
	static void Main()
	{
		GameObject template = new GameObject("DefaultModel");		//blank fighter template
		ChasDefault defaults = template.AddComponent<ChasDefault>();
		defaults.targetModel = new GameObject("Model").transform;
		defaults.targetModel.parent = template.transform;
		defaults.soundController = template.AddComponent<SoundControl>();
		template.AddComponent<HPBar>();

		StartGame start = new GameObject("StartGame").AddComponent<StartGame>();
		start.DefaultModelTarget = template;
		start.Team = new int[]{0, 1, 3, 4};				//classes 1, 2, 4 and 9

		while(StartGame.Instance != null && Time.time < 60)
			Host.Frame();

		foreach(PCControl pc in ChaData.charaControls)
		{
			string skills = "";
			foreach(SkillData skill in pc.Skills)
				if(skill != null)
					skills += " " + skill.name + "(" + skill.ReloadTime + "s)";
			Console.WriteLine("Hero " + PlayerData.PCList[pc.PCID].ChaID + " (class " + pc.data.classID + ", " + pc.name + ")  Lv " + pc.level
				+ "  HP " + pc.HP + "/" + pc.STA_MaxHp + "  ATK " + pc.STA_Atk.ToString("0.##") + "  DEF " + pc.STA_Def.ToString("0.##") + "  skills:" + skills);
		}
	}
}
