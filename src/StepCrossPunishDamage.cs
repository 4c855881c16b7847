/*
 * Three hits one second apart. Each hit enables the hitters' colliders for two physics steps while
 * isStartingAdd lets hitters add touching characters, then sends OnColliderHitTarget for each
 * collected collider to the dealer and empties the list.
 */
using UnityEngine;
using System.Collections;

public class StepCrossPunishDamage : Step {

	public GameObject dealer;
	public CrossPunishDamageTriggerHitter[] hitter;
	/// <summary>
	/// Hitters read this gate; they ignore contacts while it is false.
	/// </summary>
	public bool 	isStartingAdd = false;
	public System.Collections.ArrayList damageList = new System.Collections.ArrayList();
	
	// Use this for initialization
	void Start () {
		// Hitters are pointed at this step, and their colliders start disabled so nothing is
		// collected before DoOther.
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
		// Two fixed steps give newly enabled triggers a chance to report overlaps before the
		// window closes.
		yield return new WaitForFixedUpdate();
		yield return new WaitForFixedUpdate();
		isStartingAdd = false;
		EnabledHitterCollider(false);
		ApplyDamage();
		
		
		// The gaps put about two seconds, plus a few physics steps, between the first and last
		// hit.
		yield return new WaitForSeconds(1);
		
		isStartingAdd = true;
		EnabledHitterCollider(true);
		yield return new WaitForFixedUpdate();
		yield return new WaitForFixedUpdate();
		isStartingAdd = false;
		EnabledHitterCollider(false);
		ApplyDamage();
		
		
		yield return new WaitForSeconds(1);
		
		isStartingAdd = true;
		EnabledHitterCollider(true);
		yield return new WaitForFixedUpdate();
		yield return new WaitForFixedUpdate();
		isStartingAdd = false;
		EnabledHitterCollider(false);
		ApplyDamage();
	}
	
	/// <summary>
	/// dealer must be set. Clearing afterwards makes each window independent, so a target caught in
	/// all three takes three hits.
	/// </summary>
	void ApplyDamage(){
		for(int i=0; i<damageList.Count; i++){
			Collider col 		= damageList[i] as Collider;
			CharaControl cc 	= col.GetComponent<CharaControl>();
			dealer.SendMessage("OnColliderHitTarget", cc, SendMessageOptions.DontRequireReceiver);
		}
		ClearList();
	}
	public virtual bool IsStartingAdd(){
		return isStartingAdd;
	}
	public virtual void AddList(Collider obj){
		// Without this check, a target would be added once for every physics step it stays inside
		// a trigger.
		if(damageList.Contains(obj))
			return;
		damageList.Add(obj);
	}
	void ClearList(){
		damageList.Clear();
	}
}
