using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The UI texts (Data/UIText.xml) and achievement texts (Data/AchievementText.xml), kept in
/// statics by ID.
/// </summary>
public class TextTable : MonoBehaviour {
	/// <summary> IDs of the UI texts named in code </summary>
	public enum ID
	{
		ACHIEVEMENT_GET = 300,
		CONGRATULATION = 301,
		FAIL = 302,
		SUCCESS = 303,
		FB_CHALLENGE = 304,
		FB_SESSION_EXPIRED = 305,
		GINGER = 306,
		SHARE_GET_MONEY = 307,
		EXTRACP_ColdTimeHalf_PURCHASE = 310,
		EXTRACP_ColdTimeHalf_DESCRIBE = 311,
		EXTRACP_ColdTimeHalf_SUCCESS = 312,
		EXTRACP_DoubleGold_PURCHASE = 313,
		EXTRACP_DoubleGold_DESCRIBE = 314,
		EXTRACP_DoubleGold_SUCCESS = 315,
		EXTRACP_BuyGold_PURCHASE = 316,
		EXTRACP_BuyGold_DESCRIBE = 317,
		EXTRACP_BuyGold_SUCCESS = 318,
		EXTRACP_UnLockGoldMode_PURCHASE = 319,
		EXTRACP_UnLockGoldMode_DESCRIBE = 320,
		EXTRACP_UnLockGoldMode_SUCCESS = 321,
	}

	public class Text
	{
		public int ID;
		public string text;
	}

	static Dictionary<int, string> uiTexts = new Dictionary<int, string>();
	static Dictionary<int, string> achievementTexts = new Dictionary<int, string>();

	// also loaded on first use, for a battle or menu that did not come through the sample path
	static TextTable()
	{
		LoadTable();
	}

	public void Load()
	{
		LoadTable();
	}

	static void LoadTable()
	{
		uiTexts.Clear();
		foreach(Text row in TableReader.Read<Text>("Data/UIText"))
			uiTexts[row.ID] = row.text;
		achievementTexts.Clear();
		foreach(Text row in TableReader.Read<Text>("Data/AchievementText"))
			achievementTexts[row.ID] = row.text;
	}

	/// <summary> null for an unknown ID </summary>
	public static string get_UITextByID(int id)
	{
		string text;
		uiTexts.TryGetValue(id, out text);
		return text;
	}

	public static string get_UITextByID(ID id)
	{
		return get_UITextByID((int)id);
	}

	/// <summary> 0 the shared post's caption, 1-5 titles, 11-15 descriptions; null for an unknown ID </summary>
	public static string get_AchievementTextByID(int id)
	{
		string text;
		achievementTexts.TryGetValue(id, out text);
		return text;
	}
}
