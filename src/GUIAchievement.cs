using UnityEngine;

/// <summary>
/// The achievement screen: the selected achievement and its "shared" mark.
/// </summary>
public class GUIAchievement : MonoBehaviour {
	public static GUIAchievement control;

	public int nowAchID;			//the selected achievement
	public SimpleSprite facebookCheck;	//shown once it is shared

	void Awake()
	{
		control = this;
	}

	/// <summary> it may be shared: completed and not shared yet </summary>
	public bool enableFacebook()
	{
		return AchievementManager.IsCompleted(nowAchID) && !AchievementManager.IsShared(nowAchID);
	}
}
