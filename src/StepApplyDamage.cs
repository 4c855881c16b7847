/*
 * Sends OnColliderHitTarget to the dealer with the target's CharaControl. Either object can be
 * taken from another step's cacheObject.
 */
using UnityEngine;
using System.Collections;

public class StepApplyDamage : Step {
	public Step stepTo_dealer;
	public Step stepTo_target;
	public GameObject dealer;
	public GameObject target;
	
	public override void SolveCacheObject(){
		// When a linked step has cached nothing, the field becomes null and no damage is applied.
		if(stepTo_dealer)
			dealer = stepTo_dealer.cacheObject;
		if(stepTo_target)
			target = stepTo_target.cacheObject;
	}
	public override IEnumerator DoOther(){
		yield return new WaitForSeconds(0);
		ApplyDamage();
	}
	public void ApplyDamage(){
		// Resolving again at call time picks up objects cached after Do started, such as one
		// caught by a StepCatcher.
		SolveCacheObject();
		if(dealer!=null && target!=null){
			CharaControl cc = target.GetComponent<CharaControl>();
            if(cc != null){
                dealer.SendMessage("OnColliderHitTarget", cc, SendMessageOptions.DontRequireReceiver);				
			}
		}
	}
	/// <summary>
	/// The dealer is used as currently set, without resolving, so it must already be assigned.
	/// </summary>
	public void ApplyDamageTo(GameObject go){
		CharaControl cc = go.GetComponent<CharaControl>();
        if(cc != null){
            dealer.SendMessage("OnColliderHitTarget", cc, SendMessageOptions.DontRequireReceiver);			
		}

	}
	public void SetDealer(GameObject go){
		dealer = go;
	}
	public void SetTarget(GameObject go){
		target = go;
	}

}
