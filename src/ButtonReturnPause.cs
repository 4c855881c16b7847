using UnityEngine;

// back from the cool-down halving panel to the pause menu
public class ButtonReturnPause : MonoBehaviour
{
	public void OnButtonRelease()
	{
		GUICamera.DisableGUI(GUIManager.GUINames.GUIColdTimeHalf);
	}
}
