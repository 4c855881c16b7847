/*
 * After one frame, adds a CameraShakeAnimate, which triggers one shake with its default settings
 * and removes itself.
 */
using UnityEngine;
using System.Collections;

public class StepCameraShake : Step {
	public override void SolveCacheObject(){
		
	}
	public override IEnumerator DoOther(){
		yield return new WaitForSeconds(0);
		gameObject.AddComponent<CameraShakeAnimate>();
	}
}
