using UnityEngine;

/// <summary>
/// Keeps its object on the target's position every frame.
/// </summary>
public class ConstraintObject : MonoBehaviour {
	public Transform target;

	void LateUpdate(){
		if(target)
			transform.position = target.position;
	}
}
