using UnityEngine;

/// <summary>
/// Where a hero model's hands are (weapons are held there).
/// </summary>
public class GoodGuyBodyLocation : MonoBehaviour {
	public Transform leftHand;
	public Transform rightHand;
}
