/*
 * Toggles the pause panel. The static flag is shared by all instances and reset on destroy, so a
 * reloaded scene starts unpaused.
 */
using UnityEngine;

public class ButtonPause : MonoBehaviour 
{
	static bool isPaused = false;

	public void OnButtonRelease()
	{
		isPaused = !isPaused;

        if(isPaused)
        {
            GUICamera.ShowGUI(GUIManager.GUINames.GUIPause);
        }
        else
        {
            GUICamera.DisableGUI(GUIManager.GUINames.GUIPause);
            // The panel closes only here, so this restores the time scale stored in
            // GUIPause.PreTimeScale.
            Time.timeScale = GUIPause.PreTimeScale;
        }
	}

    void OnDestroy()
    {
        isPaused = false;
    }
}
