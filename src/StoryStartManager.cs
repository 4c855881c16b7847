/// <summary>
/// Runs the opening story: StoryStart registers this as StoryManager.control, resets ClipNow to -1,
/// shows the story GUI and skip button and starts the timer coroutine; StoryEnd undoes these and
/// resumes the area; ShowClipOP stops coroutines and jumps to clip 0.
/// </summary>
public class StoryStartManager : StoryManager {

	public override void StoryStart() {

		if(ButtonSkip.Instance != null)
			ButtonSkip.Instance.MyGameObject.SetActive(true);

		//這行最重要设置当前的剧情 Set current operation
		StoryManager.control = this;
		SetStoryItems();
		ClipNow = -1;
		StoryManager.isSkip = false;
		GUICamera.ShowGUI(GUIManager.GUINames.GUIStory);
		StartCoroutine(StartCountTime());
	}

	public override void StoryEnd() {
		if(ButtonSkip.Instance != null)
			ButtonSkip.Instance.MyGameObject.SetActive(false);

		DeleteStoryItems();
		GUICamera.DisableGUI(GUIManager.GUINames.GUIStory);
		StateControl.AreaStartAfterDialog();
		
		StoryManager.control = null;
	}
	
	public void ShowClipOP() {
		StopAllCoroutines();
		ClipNow = 0;
		ShowClip();
	}
}
