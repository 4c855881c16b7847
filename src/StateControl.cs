using UnityEngine;
using System.Collections;

/// <summary>
/// The battle's state: the area being fought, the stage's exp and cash boost, the bought
/// cool-down halving, the stage end. Added to the main camera, it shakes it.
/// </summary>
public class StateControl : MonoBehaviour {
	public static int AreaNow;
	public static int StageExp;
	public static bool isRetry;
	public static bool StageClear;
	public static float ClearCashBoost;
	public static bool UseColdTimeHalf;
	public static float ShakeAmount;
	public static float ShakeTime;

	public static void setStart(int area, int exp, bool retry)
	{
		AreaNow = area;
		StageExp = exp;
		isRetry = retry;
		StageClear = false;
		UseColdTimeHalf = false;
	}

	/// <summary> Opens the area; the party goes, or waits while a story or the area's dialog took over. </summary>
	public static void AreaStart()
	{
		if(MapData.Areas.Length > 0)
			MapData.Areas[AreaNow].SetActive(true);
		if(StoryManager.control == null && (GUIDialog.instance == null || !GUIDialog.instance.gameObject.activeInHierarchy))
			AreaStartAfterDialog();
		else
			foreach(PCControl pc in ChaData.charaControls)
				pc.AI.Go(false);
	}

	public static void AreaStartAfterDialog()
	{
		foreach(PCControl pc in ChaData.charaControls)
			pc.AI.Go(true);
	}

	public static void CleanEnemysWhenClear(bool clear)
	{
		foreach(Transform enemy in ChaData.ChaRoot[4])
			Destroy(enemy.gameObject);
	}

	/// <summary> The party reached the area's end: the next area starts, or the stage is cleared. </summary>
	public static void PlayerisReadyGo(int id, bool finish = false)
	{
		if(finish || AreaNow >= MapData.Areas.Length - 1)
		{
			StageClear = true;
			return;
		}
		MapData.Areas[AreaNow].SetActive(false);
		AreaNow++;
		AreaStart();
	}

	/// <summary> The bought cool-down halving: every party skill reloads in half the time. </summary>
	public static void setPlayerSkillColdTime()
	{
		UseColdTimeHalf = true;
		foreach(PCControl pc in ChaData.charaControls)
			foreach(SkillData skill in pc.Skills)
				if(skill != null)
					skill.ReloadTime *= 0.5f;
		SkillReceiverG.ReloadTime *= 0.5f;
	}

	public static void ShakeCamera(float amount, float seconds)
	{
		ShakeAmount = amount;
		ShakeTime = seconds;
		shakeEnd = Time.time + seconds;
		// a camera already shaking goes on until the newest shake's end
		if(Camera.main == null || Camera.main.GetComponent<StateControl>() != null)
			return;
		StateControl shaker = Camera.main.gameObject.AddComponent<StateControl>();
		shaker.StartCoroutine(shaker.Shake());
	}

	static float shakeEnd;

	IEnumerator Shake()
	{
		Vector3 start = transform.localPosition;
		while(Time.time < shakeEnd)
		{
			transform.localPosition = start + new Vector3(Random.Range(-ShakeAmount, ShakeAmount), Random.Range(-ShakeAmount, ShakeAmount), 0);
			yield return null;
		}
		transform.localPosition = start;
		Destroy(this);
	}
}
