/*
 * A single hit: opens the hitters' triggers for 0.4 seconds, collects each character collider
 * once, then sends OnColliderHitTarget for each to the dealer and clears the list.
 */
using UnityEngine;
using System.Collections;

public class StepCrossChopDamage : StepCrossPunishDamage {

	// Use this for initialization
	void Start () {
		// Hitters feed this step's list, and their colliders stay off until the window opens.
		for(int i=0; i<hitter.Length; i++) {
			hitter[i].stepCrossPunishDamage = this;
		}
		EnabledHitterCollider(false);
	}
	void EnabledHitterCollider(bool b){
		for(int i=0; i<hitter.Length; i++) {
			hitter[i].collider.enabled = b;
		}
	}
	public override IEnumerator DoOther(){
		yield return new WaitForSeconds(0);
		
		isStartingAdd = true;
		EnabledHitterCollider(true);
		// The window is timed rather than counted in physics steps; with a 0.02 s fixed timestep
		// it spans about 20 steps.
		yield return new WaitForSeconds(0.40f);
		isStartingAdd = false;
		EnabledHitterCollider(false);
		ApplyDamage();
		
	}
	void ApplyDamage(){
		for(int i=0; i<damageList.Count; i++){
			Collider col 		= damageList[i] as Collider;
			CharaControl cc 	= col.GetComponent<CharaControl>();
			dealer.SendMessage("OnColliderHitTarget", cc, SendMessageOptions.DontRequireReceiver);
		}
		ClearList();
	}
	public override void AddList(Collider obj){
		// OnTriggerStay fires every physics step, so duplicates are ignored to damage each target
		// once per window.
		if(damageList.Contains(obj))
			return;
		damageList.Add(obj);
	}
	void ClearList(){
		damageList.Clear();
	}
}
