using UnityEngine;

/// <summary>
/// The blank fighter template: where its model goes and its sounds.
/// </summary>
public class ChasDefault : MonoBehaviour {
	public Transform targetModel;
	public SoundControl soundController;
}
