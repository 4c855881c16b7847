using UnityEngine;

/// <summary>
/// One phase of a skill: plays its child steps and moves the skill to the next phase once all
/// have reported done.
/// </summary>
public class StepManager : MonoBehaviour {
	public enum StepMType {
		Go,
		Shot,
		Hit,
		End,
	}
	[HideInInspector]
	public SkillManager skillManager;
	[HideInInspector]
	public StepMType type;

	Step[] steps;
	int doneCount = 0;
	bool isDone = false;

	public void Play(){
		doneCount = 0;
		isDone = false;
		steps = GetComponentsInChildren<Step>();
		foreach(Step s in steps){
			s.stepManager = this;
			s.Play();
		}
	}
	// Each step calls this once when it finishes.
	public void DetectIfAllDone(){
		doneCount++;
		if(!isDone && doneCount>=steps.Length){
			Done();
			skillManager.Change();
		}
	}
	// The phase has moved the skill on (itself or through a StepChange); later reports change nothing.
	public void Done(){
		isDone = true;
	}
	public void Stop(){
		foreach(Step s in GetComponentsInChildren<Step>())
			s.Stop();
	}
	public void ResetValue(){
		doneCount = 0;
		isDone = false;
		foreach(Step s in GetComponentsInChildren<Step>())
			s.ResetValue();
	}
}
