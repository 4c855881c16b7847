/*
 * Eases the scene ambient light toward color for seconds after Start, then destroys itself and
 * restores oColor. One instance is active at a time: a newer one's Start destroys the older, and
 * the newer one's timer takes over.
 */
using UnityEngine;

public class DarkerAmbientAnimate : MonoBehaviour {

	private static DarkerAmbientAnimate _instance;
	 private static DarkerAmbientAnimate instance {
		get {
		  if (!_instance) {
		    _instance = FindObjectOfType(typeof(DarkerAmbientAnimate)) as DarkerAmbientAnimate;
		  }
		  return _instance;
		}
	 }

	public float speed = 0;
	public float seconds = 0;
	public Color oColor;
	public Color color;
	float prevTime;
	
	void Awake(){
		if(!_instance){
			_instance = this;
		}
	}
	// Use this for initialization
	void Start () {
		if(instance && instance!=this){
			// Destroy is deferred, so by the time the old object's OnDestroy runs, _instance
			// already points here and the ambient is not restored mid-fade.
			Destroy(_instance.gameObject);
			_instance = this;
			prevTime = Time.time+seconds;
		}
		else if(instance==this){
			prevTime = Time.time+seconds;
		}
	}
	
	void LateUpdate (){
		if(instance!=this){
			return;
		}
		if(Time.time>prevTime){
			Destroy( gameObject );
			return;
		}
		
		// With speed 10 at 60 fps, each frame closes about a sixth of the remaining gap.
		RenderSettings.ambientLight = Color.Lerp(RenderSettings.ambientLight, color, speed*Time.deltaTime);
		return;
	}
	void OnDestroy(){
		if(instance==this){
			RenderSettings.ambientLight = oColor;
		}
	}
}
