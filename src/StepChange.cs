/*
 * Moves the SkillManager to a phase, and limits how many times it re-enters the same phase.
 */
using UnityEngine;
using System.Collections;

public class StepChange : Step {
	public SkillManager skillManager;
	public enum StepMType {
		Go,
		Shot,
		Hit,
		End,
	}
	
	public StepMType stepManagerType = StepMType.End;
	private int selfChangeCounter = 0;
	public int selfChangeLimit = 5;
	
	public override void SolveCacheObject(){
		
	}
	public override IEnumerator DoOther(){
		yield return new WaitForSeconds(0);
		Change();
	}
	public void Change(){
		// With the limit at 5, four calls that land on the target phase increment the counter; the
		// fifth skips to the next phase and resets it. For the End phase, that next index is 4,
		// which ends the skill.
		if(selfChangeCounter<selfChangeLimit-1){
			skillManager.Change((int)stepManagerType);
			if(skillManager.currentType==(int)stepManagerType)
			{
				selfChangeCounter++;
			}
		}
		else{
			skillManager.Change((int)stepManagerType+1);
			selfChangeCounter = 0;
		}
		
		// When not started by a StepManager, the parent's StepManager is marked done.
		if(!stepManager && transform.parent!=null){
			stepManager = transform.parent.GetComponent<StepManager>();
		}
		if(stepManager){
			stepManager.Done();
		}
	}
	
	public override void ResetValue(){
		base.ResetValue();
		selfChangeCounter = 0;
	}
}
