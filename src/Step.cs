/*
 * Base class for one action within a phase. Play starts Do, which notifies the skill's receiver
 * that the step started, resolves objects cached by linked steps, runs the subclass's DoOther,
 * notifies the end and asks the StepManager to check whether its steps are done. cacheObject lets
 * one step hand an object to steps that reference it.
 */
using UnityEngine;
using System.Collections;

public class Step : MonoBehaviour {
	[HideInInspector]
	public StepManager stepManager;
	public static string emptyStepID = "00";
	public string stepID = "00";
	//Catch Object-----------------------
	GameObject _cacheObject;
	public GameObject cacheObject{
		set{
			_cacheObject = value;
		}
		get{
			return _cacheObject;
		}
	}
	/// <summary>
	/// For example, "00" and "" are rejected, "A3" is accepted, and "123" fails the length check.
	/// </summary>
	public static bool IsCommandStepID(string id){
		return 	id!=emptyStepID &&
				id!=string.Empty&&
				id.Length==2;
	}
	public virtual void SolveCacheObject(){}
	public virtual IEnumerator Do(){
		// stepManager and its skillManager must be assigned before Play, or this throws.
		SkillReceiver receiver = stepManager.skillManager.receiver;
		bool isReceiverUsed = stepManager.skillManager.isReceiverUsed;
		
		if(IsCommandStepID(stepID) && isReceiverUsed){
			switch(stepManager.type){
			case StepManager.StepMType.Go:
				receiver.GoReceiverStart(stepID);
				break;
			case StepManager.StepMType.Shot:
				receiver.ShotReceiverStart(stepID);
				break;
			case StepManager.StepMType.Hit:
				receiver.HitReceiverStart(stepID);
				break;
			case StepManager.StepMType.End:
				receiver.EndReceiverStart(stepID);
				break;
			}			
		}
		
		SolveCacheObject();
		// The end callback and DetectIfAllDone only run if DoOther finishes; Stop cancels both.
		yield return StartCoroutine(DoOther());
		
		if(IsCommandStepID(stepID) && isReceiverUsed){
			switch(stepManager.type){
				case StepManager.StepMType.Go:
					receiver.GoReceiverEnd(stepID);
					break;
				case StepManager.StepMType.Shot:
					receiver.ShotReceiverEnd(stepID);
					break;
				case StepManager.StepMType.Hit:
					receiver.HitReceiverEnd(stepID);
					break;
				case StepManager.StepMType.End:
					receiver.EndReceiverEnd(stepID);
					break;
			}
		}
		stepManager.DetectIfAllDone();
	}
	public virtual IEnumerator DoOther(){
		yield return new WaitForSeconds(0);
	}
	public void Play(){
		StartCoroutine("Do");
	}

	public void Stop(){
		// This also halts the nested DoOther, since it was started on this same component.
		StopAllCoroutines();
	}
	public virtual void ResetValue(){
		Stop();
	}
}
