using UnityEngine;

// One sub-menu of a menu scene; SubMenuIconManager waits until each has initialised.
public class MenuManager : MonoBehaviour
{
	public bool IsFinishInitialize = false;

	void Start()
	{
		IsFinishInitialize = true;
	}
}
