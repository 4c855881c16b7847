/*
 * One-shot component: on its first frame it asks StateControl to shake the camera for shakeTime
 * seconds, then removes itself.
 */
using UnityEngine;

public class CameraShakeAnimate : MonoBehaviour {

	private static CameraShakeAnimate _instance;
	 private static CameraShakeAnimate instance {
	    get {
	      if (!_instance) {
	        _instance = FindObjectOfType(typeof(CameraShakeAnimate)) as CameraShakeAnimate;
	      }
	      return _instance;
	    }
	  }

	  void Start (){
	    // The position amount is scaled by ten, so the default 0.01 passes 0.1.
	    StateControl.ShakeCamera(shakePosition*10, shakeTime);
	    Destroy (this);
	  }


	public float shakeTime = 1;
	public float shakePosition = 0.01f;
	public float shakeRotation = 0.1f;
}
