/*
 * Tests the dialog and story flow around one hero, whose AIPC isGo flag shows whether the party
 * moves on. ButtonDialog has to reach the current area's ClickToNext. GUIDialog pages its lines
 * with ButtonNextDialog and holds the party until the last line. StoryStartManager shows its clips
 * one per clipSeconds entry, along with the skip button, story panel and story items. When the
 * story ends or is skipped, it hides these, clears StoryManager.control and lets the party go.
 */
using UnityEngine;
using Xunit;

[Collection("engine")]
public class DialogStoryTests {
	// The level's area script: the dialog button tells it to go on.
	class Area : MonoBehaviour {
		public int clicks;
		/// <summary>
		/// This is private and never called by the test itself, so the dialog button has to reach
		/// it by name.
		/// </summary>
		void ClickToNext() { clicks++; }
	}

	AIPC ai;
	GameObject storyPanel, skip, item;
	GameObject[] clips = new GameObject[3];
	StoryStartManager story;

	public DialogStoryTests()
	{
		Host.Reset();
		// StoryManager.control is static, and the tests expect it to be this story while it runs
		// and null afterwards.
		StoryManager.control = null;
		PCControl hero = new GameObject("Hero").AddComponent<PCControl>();
		hero.AI = ai = hero.gameObject.AddComponent<AIPC>();
		ChaData.charaControls = new PCControl[]{hero};
		storyPanel = new GameObject("StoryPanel");
		storyPanel.SetActive(false);
		new GameObject("GUI").AddComponent<GUIManager>().panels[GUIManager.GUINames.GUIStory] = storyPanel;
		skip = new GameObject("Skip");
		skip.AddComponent<ButtonSkip>();
		item = new GameObject("Item");
		item.SetActive(false);
		story = new GameObject("Story").AddComponent<StoryStartManager>();
		for(int i=0 ; i<3 ; i++)
			clips[i] = new GameObject("Clip" + i);
		story.clips = clips;
		story.clipSeconds = new float[]{1, 1, 1};
		story.storyItems = new GameObject[]{item};
	}

	/// <summary>
	/// Gives the index of the first active clip, or -1 when none is shown.
	/// </summary>
	int Shown() { return System.Array.FindIndex(clips, c => c.activeSelf); }

	[Fact]
	public void DialogThenStoryRunToTheirEnds()
	{
		Area area = new GameObject("Area0").AddComponent<Area>();
		MapData.Areas = new GameObject[]{area.gameObject};
		StateControl.AreaNow = 0;
		new GameObject("DialogButton").AddComponent<ButtonDialog>().OnButtonRelease();
		Assert.Equal(1, area.clicks);

		GameObject panel = new GameObject("DialogPanel");
		panel.SetActive(false);
		GUIDialog dialog = panel.AddComponent<GUIDialog>();
		dialog.text = panel.AddComponent<SpriteText>();
		dialog.lines = new string[]{"one", "two", "three"};
		panel.SetActive(true);
		StateControl.AreaStart();		//the area opens with its dialog: the party waits
		ButtonNextDialog next = new GameObject("Next").AddComponent<ButtonNextDialog>();
		Assert.Equal("one", dialog.text.Text);
		next.OnButtonRelease();
		next.OnButtonRelease();
		Assert.Equal("three", dialog.text.Text);
		Assert.False(ai.isGo);
		next.OnButtonRelease();
		Assert.False(panel.activeSelf);
		Assert.True(ai.isGo);

		GameObject area1 = new GameObject("Area1");		//the next area opens its own dialog: the party waits again
		area1.SetActive(false);
		MapData.Areas = new GameObject[]{area.gameObject, area1};
		// Under the inactive Area1 the panel stays hidden until moving on to area 1 activates that
		// area.
		panel.transform.parent = area1.transform;
		dialog.lines = new string[]{"four", "five"};
		panel.SetActive(true);
		StateControl.PlayerisReadyGo(0);
		Assert.Equal("four", dialog.text.Text);
		Assert.False(ai.isGo);
		next.OnButtonRelease();
		next.OnButtonRelease();
		Assert.True(ai.isGo);

		// Stopping the party lets the test see the end of the story start it again.
		ai.Go(false);
		Assert.False(skip.activeSelf);
		story.StoryStart();
		Assert.True(skip.activeSelf && storyPanel.activeSelf && item.activeSelf);
		Assert.Same(story, StoryManager.control);
		Assert.Equal(0, Shown());
		// With one second per clip, 1.5 s falls inside the second clip and 2.5 s inside the third,
		// and the story ends after 3 s.
		Host.RunSeconds(1.5f);
		Assert.Equal(1, Shown());
		Host.RunSeconds(1);
		Assert.Equal(2, Shown());
		Assert.False(ai.isGo);
		Host.RunSeconds(1);
		Assert.True(ai.isGo);
		Assert.False(skip.activeSelf || storyPanel.activeSelf || item.activeSelf);
		Assert.Null(StoryManager.control);
	}

	[Fact]
	public void SkipEndsTheStoryOnce()
	{
		story.StoryStart();
		Host.RunSeconds(1.5f);
		skip.GetComponent<ButtonSkip>().OnButtonRelease();
		Assert.True(ai.isGo);
		Assert.False(skip.activeSelf || storyPanel.activeSelf || item.activeSelf);
		Assert.Null(StoryManager.control);
		ai.Go(false);
		// Five more seconds change nothing: the skipped story neither restarts the party nor moves
		// past clip 1.
		Host.RunSeconds(5);
		Assert.False(ai.isGo);
		Assert.Equal(1, Shown());
		story.ShowClipOP();				//restarted from the first clip, it runs to its end
		Host.RunSeconds(3.5f);
		Assert.True(ai.isGo);
	}

	[Fact]
	public void ShowClipOPPlaysFromTheFirstClip()
	{
		story.StoryStart();
		Host.RunSeconds(2.5f);
		story.ShowClipOP();
		Assert.Equal(0, Shown());
		Host.RunSeconds(0.75f);			//past the old timer's end of the story
		Assert.Equal(0, Shown());
		Assert.Same(story, StoryManager.control);
		// This gives 0.75 + 3 = 3.75 s after the restart, past its three one-second clips.
		Host.RunSeconds(3);
		Assert.Null(StoryManager.control);
		Assert.True(ai.isGo);
	}
}
