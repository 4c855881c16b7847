using UnityEngine;

/// <summary>
/// A hero's automatic fighting: its search radius and heal slot (-1 = not a healer).
/// </summary>
public class AIPC : MonoBehaviour {
	public float radius;
	public int healSlot;
	public bool isGo;

	public void SetAI(float radius, int healSlot)
	{
		this.radius = radius;
		this.healSlot = healSlot;
		GetComponent<CharaControl>().AI = this;
	}

	public void Go(bool go)
	{
		isGo = go;
	}
}
