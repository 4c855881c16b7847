using UnityEngine;

/// <summary>
/// Skips the story playing now; shown only while a story plays.
/// </summary>
public class ButtonSkip : MonoBehaviour {
	public static ButtonSkip Instance;
	public GameObject MyGameObject;

	void Awake(){
		Instance = this;
		MyGameObject = gameObject;
		MyGameObject.SetActive(false);
	}
	public void OnButtonRelease(){
		StoryManager.isSkip = true;
		StoryManager.control.StoryEnd();
	}
}
