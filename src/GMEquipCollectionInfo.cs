/*
 * Draws the body of the GM achievement window: earned money and defeated monster totals, then a
 * scrollable row of four columns, one per equipment category. Each column shows how many IDs
 * AchievementManager has collected against the number of keys EquipmentTable holds for that
 * category, then lists the collected IDs. GMCommand passes MainWindowFunc to GUILayout.Window.
 */
using UnityEngine;
using System.Collections.Generic;

public class GMEquipCollectionInfo : MonoBehaviour {

	private Vector2 scrollPosition = Vector2.zero;

	public void MainWindowFunc(int intWinID) {
		GUILayout.BeginVertical();
		GUILayout.Box("Earned Money : " + AchievementManager.earnedMoneyInGame.ToString());
		GUILayout.Box("Defeated Monster : " + AchievementManager.TotalMonsterNum.ToString());

		GUILayout.EndVertical();
		// The returned offset is stored back so scrolling persists across OnGUI passes.
		scrollPosition = GUILayout.BeginScrollView(scrollPosition, GUIStyle.none);
		GUILayout.BeginHorizontal();

		GUILayout.BeginVertical();
		GUILayout.Label("Weapon");
		GUILayout.Label(AchievementManager.weapon.Count.ToString() + " / " + EquipmentTable.weaponKeys.Length.ToString());
		ShowEquip(AchievementManager.weapon);
		GUILayout.EndVertical();
		GUILayout.BeginVertical();
		GUILayout.Label("armor");
		GUILayout.Label(AchievementManager.armor.Count.ToString() + " / " + EquipmentTable.armorKeys.Length.ToString());
		ShowEquip(AchievementManager.armor);
		GUILayout.EndVertical();
		GUILayout.BeginVertical();
		GUILayout.Label("gloves");
		GUILayout.Label(AchievementManager.gloves.Count.ToString() + " / " + EquipmentTable.glovesKeys.Length.ToString());
		ShowEquip(AchievementManager.gloves);
		GUILayout.EndVertical();
		GUILayout.BeginVertical();
		GUILayout.Label("decoration");
		GUILayout.Label(AchievementManager.decoration.Count.ToString() + " / " + EquipmentTable.decorationKeys.Length.ToString());
		ShowEquip(AchievementManager.decoration);
		GUILayout.EndVertical();
		GUILayout.EndHorizontal();
		GUILayout.EndScrollView();
		
	}
	

	void ShowEquip(List<int> equips) {
		for(int i = 0 ; i < equips.Count; i++) {
			// Numbered from 1, so a list of 12 and 40 shows "1 : 12" and "2 : 40".
			GUILayout.Label((i+1).ToString() + " : " + equips[i].ToString());
		}
	}
}
