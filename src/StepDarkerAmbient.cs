/*
 * Spawns a new DarkerAmbientAnimate object that eases the ambient light toward a colour for
 * seconds, then restores white.
 */
using UnityEngine;
using System.Collections;

public class StepDarkerAmbient : Step {
	public bool darker = false;
	
	public float speed = 10f;
	public float seconds = 5f;
	public Color darkerAmbientColor = new Color(0.3f, 0.3f, 0.3f, 1f);
	Color originAmbientColor;
	
	void Start(){
		// The colour restored afterwards is white, whatever the ambient light was before.
		originAmbientColor = Color.white;
	}
	public override void SolveCacheObject(){}
	public override IEnumerator DoOther(){
		yield return new WaitForSeconds(0);
		
		GameObject darkerAmbientAnimateGO = new GameObject("DarkerAmbientAnimate");
		DarkerAmbientAnimate sdaa = darkerAmbientAnimateGO.AddComponent<DarkerAmbientAnimate>();
		sdaa.seconds = seconds;
		sdaa.speed = speed;
		
		// When darker is false, the target and restore colours are both white, so the new object
		// eases the ambient back to white and replaces any fade still running.
		if(darker) {
			sdaa.color = darkerAmbientColor;
			sdaa.oColor = originAmbientColor;
		}
		else {
			sdaa.color = originAmbientColor;
			sdaa.oColor = originAmbientColor;
		}
	}
}
