/*
 * When value is set, attaches a ConstraintObject to moveObject aimed at targetObject; otherwise
 * removes one. Either transform can come from a linked step's cached object.
 */
using UnityEngine;
using System.Collections;

public class StepConstraintObject : Step {
	public Step stepTo_targetObject;
	public Step stepTo_moveObject;
	public Transform targetObject;
	public Transform moveObject;
	public bool deparentToWorld = false;
	public bool value=true;

	public override void SolveCacheObject(){
		// The fields are only overwritten when the linked step has cached something, so inspector
		// assignments remain the fallback.
		if(stepTo_targetObject && stepTo_targetObject.cacheObject)
		targetObject = stepTo_targetObject.cacheObject.transform;
		if(stepTo_moveObject && stepTo_moveObject.cacheObject)
		moveObject = stepTo_moveObject.cacheObject.transform;
	}
	public override IEnumerator DoOther(){
		yield return new WaitForSeconds(0);
		Move();
	}
	public void Move(){
		if(value){
			// When either transform is missing, the step logs this and does nothing.
			if(!moveObject || !targetObject){
				Debug.Log("NO moveObject/targetObject TO Constraint", this.gameObject);
				return;
			}
			if(deparentToWorld){
				// Unparenting keeps the world pose, and the object no longer follows its former
				// parent.
				moveObject.parent = null;
			}
			
			// An existing component is reused, so repeated runs only change its target.
			if(!moveObject.GetComponent<ConstraintObject>())
				moveObject.gameObject.AddComponent<ConstraintObject>();
			ConstraintObject constraintObj = moveObject.GetComponent<ConstraintObject>();
			constraintObj.target = targetObject;
		}
		else if(moveObject && moveObject.GetComponent<ConstraintObject>()){
			Destroy(moveObject.GetComponent<ConstraintObject>());
		}
	}
}
