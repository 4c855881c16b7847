using UnityEngine;

/// <summary>
/// Shows and hides the GUI panels that GUIManager holds.
/// </summary>
public class GUICamera {
	public static void ShowGUI(int name)
	{
		GUIManager.instance.panels[name].SetActive(true);
	}

	public static void DisableGUI(int name)
	{
		GUIManager.instance.panels[name].SetActive(false);
	}
}
