/*
 * Runs a skill as four phases (go, shot, hit, end), each a StepManager indexed 0 to 3 by
 * currentType. Play shows the effect's children, resets every phase and starts phase 0. Change
 * stops the current phase and starts the requested one, or, past the last, ends the skill, which
 * later hides the children and disables this component. Objects in deparentList live outside this
 * hierarchy, so they are shown, hidden and destroyed along with this component.
 */
using UnityEngine;
using System.Collections;

public class SkillManager : MonoBehaviour {
	/// <summary>
	/// Number of phases; Change treats any index at or above it as the end of the skill.
	/// </summary>
	public static int typeLength = 4;

	//feed back to skill owner
	[HideInInspector]
	public SkillReceiver receiver;
	[HideInInspector]
	public bool isReceiverUsed = false;
	public int currentType = 0;
	
	public StepManager go,	shot,	hit,	end;
	
	public GameObject bip01, head, rightHand, leftHand, monster;
	public GameObject player1, player2, player3, player4;
	public GameObject[] monsters;
	
	public bool inactiveImmediate = false;
	public GameObject[] destroyGameObjectList;
	/// <summary>
	/// AddToDeparentList skips objects already in the list, so each one is toggled and destroyed
	/// once.
	/// </summary>
	public System.Collections.ArrayList deparentList = new System.Collections.ArrayList();
	public void AddToDeparentList(GameObject obj){
		if(!deparentList.Contains(obj))
			deparentList.Add(obj);
	}
	/// <summary>
	/// Snapshot taken in Awake, which includes this object's own transform; Play and
	/// InactiveChildren skip that entry.
	/// </summary>
	[HideInInspector]
	public Transform[] children;
	/// <summary>
	/// Each renderer's enabled flag from Awake, kept so Play only re-enables renderers that started
	/// out enabled.
	/// </summary>
	private Renderer[] insideFxRenderer;
	private bool[] 	insideFxRendererDefaultEnableState;
	
	void OnEnable(){
		for(int i=0; i<deparentList.Count; i++){
			if(deparentList[i]==null)
				continue;
			
			GameObject deparentG = deparentList[i] as GameObject;
			// The cast and this check skip entries that are not GameObjects or have already been
			// destroyed.
			if(deparentG!=null){
				deparentG.SetActive(true);
			}
		}
	}
	
	void OnDisable(){
		for(int i=0; i<deparentList.Count; i++){
			if(deparentList[i]==null)
				continue;
			
			GameObject deparentG = deparentList[i] as GameObject;
			if(deparentG!=null){
				deparentG.SetActive(false);
			}
		}
	}
	void Awake(){
		children=GetComponentsInChildren<Transform>();
		insideFxRenderer = GetComponentsInChildren<Renderer>();
		insideFxRendererDefaultEnableState = new bool[insideFxRenderer.Length];
		for(int i=0; i<insideFxRenderer.Length; i++){
			insideFxRendererDefaultEnableState[i] = insideFxRenderer[i].enabled;
		}		
		
		// Each phase is linked back to this manager and tagged with its phase, which Step.Do uses
		// to pick the receiver callback. A missing phase is only logged; the StepPlay, StepStop
		// and StepReset wrappers skip null.
		if(go){
			go.skillManager = this;
			go.type = StepManager.StepMType.Go;
		}
		else{
			Debug.Log("The skill go has not been assign!", this.gameObject);
		}
		if(shot){
			shot.skillManager = this;
			shot.type = StepManager.StepMType.Shot;
		}
		else{
			Debug.Log("The skill shot has not been assign!", this.gameObject);
		}
		if(hit){
			hit.skillManager = this;
			hit.type = StepManager.StepMType.Hit;
		}
		else{
			Debug.Log("The skill hit has not been assign!", this.gameObject);
		}
		if(end){
			end.skillManager = this;
			end.type = StepManager.StepMType.End;
		}
		else{
			Debug.Log("The skill end has not been assign!", this.gameObject);
		}
	}
	
	void Start(){
		// The receiver is optional; steps read isReceiverUsed instead of checking it themselves.
		receiver = GetComponent<SkillReceiver>();
		isReceiverUsed = receiver!=null;
	}
	
	public void DestroyFx(int fxID){
		
	}
	
	void OnDestroy(){
		// Deparented objects are not children, so they would outlive this object unless destroyed
		// here.
		for(int i=0; i<destroyGameObjectList.Length; i++){
			Destroy(destroyGameObjectList[i]);
		}
		for(int i=0; i<deparentList.Count; i++){
			if(deparentList[i]==null)
				continue;
			
			GameObject destroyG = deparentList[i] as GameObject;
			if(destroyG!=null){
				Destroy(destroyG);
			}
		}
	}
	
	/// <summary>
	/// Order matters: children must be active before StepReset and SwitchPlay start the steps'
	/// coroutines on them.
	/// </summary>
	public void Play(){
		enabled = true;
		foreach(Transform child in children){
			if(!child)
				continue;
			if(child==this.transform)
				continue;
			child.gameObject.SetActive(true);
		}
		for(int i=0; i<insideFxRenderer.Length; i++){
			if(insideFxRendererDefaultEnableState[i]){
				insideFxRenderer[i].enabled = true;	
			}
		}
		//Reset
		StepReset();
		SwitchPlay(0);
	}
	
	public void Stop(){
		StepStop(go);
		StepStop(shot);
		StepStop(hit);
		StepStop(end);
		// Particle emitters only stop emitting, so existing particles fade out; other renderers
		// are hidden at once. currentType is left as is.
		foreach(Renderer r in insideFxRenderer)
		{
			if(r.particleEmitter)
			{
				r.particleEmitter.emit = false;
			}
			else
			{
				r.enabled = false;
			}
		}
	}
	
	public void Change(){
		Change(currentType+1);
	}

	/// <summary>
	/// The current phase is always stopped first. For example, when currentType is 3, Change() asks
	/// for 4, which is not below typeLength, so Ending runs.
	/// </summary>
	public void Change(int sm){
		SwitchStop(currentType);
		if(sm<typeLength)
		{
			currentType = sm;
			SwitchPlay(currentType);
		}
		else
		{
			Ending();
		}
	}
	
	void SwitchStop(int i){
		switch(i){
		case 0:
			StepStop(go);
			break;
		case 1:
			StepStop(shot);
			break;
		case 2:
			StepStop(hit);
			break;
		case 3:
			StepStop(end);
			break;
		default:
			Debug.Log("No ID" + this.gameObject.name);
			break;
		}
	}
	/// <summary>
	/// Indexes outside 0 to 3 start nothing.
	/// </summary>
	void SwitchPlay(int i){
		switch(i){
		case 0:
			StepPlay(go);
			break;
		case 1:
			StepPlay(shot);
			break;
		case 2:
			StepPlay(hit);
			break;
		case 3:
			StepPlay(end);
			break;
		}
	}

	public void Ending(){
		StartCoroutine(InactiveChildrenCo());
	}
	
	/// <summary>
	/// The delay lets lingering effects finish: three seconds, or only to the end of the frame when
	/// inactiveImmediate is set.
	/// </summary>
	IEnumerator InactiveChildrenCo(){
		if(!inactiveImmediate){
			yield return new WaitForSeconds(3);
		}
		else{
			yield return new WaitForEndOfFrame();
		}
		InactiveChildren();
	}
	
	void InactiveChildren(){
		StepReset();
		// Disabling this component also triggers OnDisable, which hides the deparented objects.
		enabled = false;
		foreach(Transform child in children){
			if(child==this.transform)
				continue;
			child.gameObject.SetActive(false);
		}
	}
	
	//StepManager---------------------------------------------------------------------------------
	void StepReset(){
		currentType = 0;
		StepReset(go);
		StepReset(shot);
		StepReset(hit);
		StepReset(end);
	}
	
	/// <summary>
	/// Null-safe wrappers, so an unassigned phase is skipped rather than throwing.
	/// </summary>
	void StepPlay(StepManager sm){
		if(sm != null){
			sm.Play();
		}
	}
	void StepStop(StepManager sm){
		if(sm != null){
			sm.Stop();
		}
	}
	void StepReset(StepManager sm){
		if(sm != null){
			sm.ResetValue();
		}
	}	
}
