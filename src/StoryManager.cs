using UnityEngine;
using System.Collections;

/// <summary>
/// A story of timed clips shown one at a time; StoryEnd runs after the last clip or a skip.
/// </summary>
public class StoryManager : MonoBehaviour {
	public static StoryManager control;
	public static bool isSkip = false;

	public GameObject[] clips;
	public float[] clipSeconds;		// how long each clip stays
	public GameObject[] storyItems;	// shown only while the story plays
	public int ClipNow = -1;

	public virtual void StoryStart(){}
	public virtual void StoryEnd(){}

	public void SetStoryItems(){
		foreach(GameObject item in storyItems)
			item.SetActive(true);
	}
	public void DeleteStoryItems(){
		foreach(GameObject item in storyItems)
			item.SetActive(false);
	}
	// Shows clip ClipNow alone and counts its time; a skip before it no longer stops the count.
	public void ShowClip(){
		isSkip = false;
		for(int i=0; i<clips.Length; i++)
			clips[i].SetActive(i==ClipNow);
		StartCoroutine(StartCountTime());
	}
	// Waits the shown clip's time (none before the first), then shows the next; the story ends after the last.
	public IEnumerator StartCountTime(){
		if(ClipNow>=0)
			yield return new WaitForSeconds(clipSeconds[ClipNow]);
		// A skip has already ended the story.
		if(isSkip)
			yield break;
		ClipNow++;
		if(ClipNow<clips.Length)
			ShowClip();
		else
			StoryEnd();
	}
}
