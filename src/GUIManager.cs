using UnityEngine;

/// <summary>
/// Holds the battle's GUI panels, each at its GUINames number.
/// </summary>
public class GUIManager : MonoBehaviour {
	public struct GUINames {
		public const int GUIPause = 0;
		public const int GUIColdTimeHalf = 1;
		public const int GUIExtraCPRevive = 2;
		public const int GUIExtraPauseBuyGold = 3;
		public const int GUIStory = 4;
		public const int GUIExtraPauseDoubleGold = 5;
		public const int GUIExtraPauseUnLockGod = 6;
	}

	public static GUIManager instance;
	public GameObject[] panels = new GameObject[7];

	void Awake()
	{
		instance = this;
	}
}
