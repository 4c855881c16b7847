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
            Time.timeScale = GUIPause.PreTimeScale;
        }
	}

    void OnDestroy()
    {
        isPaused = false;
    }
}
