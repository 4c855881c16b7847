/*
 * A trigger that reports characters on the named layer to its StepCrossPunishDamage, but only
 * while that step's collection window is open.
 */
using UnityEngine;

public class CrossPunishDamageTriggerHitter : MonoBehaviour {

	public StepCrossPunishDamage stepCrossPunishDamage;
	public string layerName = "MonsterCollider";
	void FixedUpdate () {
		
		if(!stepCrossPunishDamage){
			return;
		}
		if(!stepCrossPunishDamage.IsStartingAdd()){
			return;
		}
		// Waking the rigidbody each physics step keeps stay events arriving for targets that stand
		// still inside the trigger.
		this.rigidbody.WakeUp();
	}


	void OnTriggerStay(Collider col){
		
		if(!stepCrossPunishDamage){
			return;
		}
		if(!stepCrossPunishDamage.IsStartingAdd()){
			return;
		}
		if( col.gameObject.layer != LayerMask.NameToLayer(layerName)){
			return;
		}
		if(!col.GetComponent<CharaControl>()){
			return;
		}
		
		stepCrossPunishDamage.AddList(col);
	}
	
}
