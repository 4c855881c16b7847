/*
 * DoOther blocks the step until Catch is called. Catch stores the object for linked steps,
 * optionally messages feedbackCatcher, then releases the wait so Do can finish.
 */
using UnityEngine;
using System.Collections;

public class StepCatcher : Step {
	public Step stepTo_feedbackCatcher;
	public GameObject feedbackCatcher;
	
	public string methodName;
	/// <summary>
	/// True while waiting; reset at the start of each run.
	/// </summary>
	bool value = true;
	public bool sendCatchObject;
	
	public override void SolveCacheObject(){
		if(stepTo_feedbackCatcher)
			feedbackCatcher = stepTo_feedbackCatcher.cacheObject;
	}
	public override IEnumerator DoOther(){
		value = true;
		while(value){
			// The flag is checked once per frame, so the step finishes at the end of the frame
			// after Catch at the earliest.
			yield return new WaitForEndOfFrame();
		}
	}
	public void Catch(GameObject obj){
		cacheObject = obj;
		// With no method name or no catcher, no message is sent, but the wait is still released.
		if(methodName!=string.Empty && feedbackCatcher){
			if(sendCatchObject){
				feedbackCatcher.SendMessage(methodName, 
			                            cacheObject, 
										SendMessageOptions.DontRequireReceiver);
			}
			else{
				feedbackCatcher.SendMessage(methodName, 
			                            null,
										SendMessageOptions.DontRequireReceiver);
			}
		}
		value = false;
	}
}
