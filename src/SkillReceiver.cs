using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The skill owner's side: hears each command step start and end, kept in order ("GoStart 01").
/// </summary>
public class SkillReceiver : MonoBehaviour {
	public List<string> calls = new List<string>();

	public void GoReceiverStart(string stepID){ calls.Add("GoStart " + stepID); }
	public void GoReceiverEnd(string stepID){ calls.Add("GoEnd " + stepID); }
	public void ShotReceiverStart(string stepID){ calls.Add("ShotStart " + stepID); }
	public void ShotReceiverEnd(string stepID){ calls.Add("ShotEnd " + stepID); }
	public void HitReceiverStart(string stepID){ calls.Add("HitStart " + stepID); }
	public void HitReceiverEnd(string stepID){ calls.Add("HitEnd " + stepID); }
	public void EndReceiverStart(string stepID){ calls.Add("EndStart " + stepID); }
	public void EndReceiverEnd(string stepID){ calls.Add("EndEnd " + stepID); }
}
