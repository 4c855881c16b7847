/*
 * Drives the achievement screen's share button against a scripted Facebook instance and reads back
 * what the MessageBox shows. The constructor gives each test a fresh data folder and text table,
 * and it sets the FacebookManager events to empty delegates. It then builds the screen, button and
 * box and runs one frame before clearing achievements and money. Share sets the achievement,
 * releases the button and presses OK through each message, collecting them. Setting result,
 * dialogUrl, session and error on Facebook.instance chooses the outcome of each share.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class FacebookShareTests {
	GUIAchievement screen;
	ButtonFacebook button;
	MessageBox box;

	// The achievement screen with its share button and check mark, a MessageBox, no network.
	public FacebookShareTests() {
		Host.Reset();
		// A random temp folder per test means saved data from another run is not read back.
		Host.DataPath = Path.Combine(Path.GetTempPath(), "fb" + Path.GetRandomFileName());
		new GameObject("ttt").AddComponent<TextTable>().Load();
		Facebook.instance = new Facebook();
		FacebookManager.sessionOpenedEvent = delegate {};	// buttons of earlier tests
		FacebookManager.loginFailedEvent = FacebookManager.dialogFailedEvent = FacebookManager.dialogCompletedWithUrlEvent = delegate {};
		box = new GameObject("MessageBox").AddComponent<MessageBox>();
		screen = new GameObject("Achievement").AddComponent<GUIAchievement>();
		screen.facebookCheck = new GameObject("check").AddComponent<SimpleSprite>();
		screen.facebookCheck.Hide(true);
		button = new GameObject("share").AddComponent<ButtonFacebook>();
		Host.Frame();
		AchievementManager.ClearAllAchievement();
		// Achievements and money are cleared after the first frame, so each test starts with no
		// completed achievement and zero money.
		PlayerData.money = 0;
	}

	List<string> Share(int id) {
		screen.nowAchID = id;
		button.OnButtonRelease();
		var shown = new List<string>();
		// Each OK press may put up another message. An empty ShownText ends the loop, so a share
		// that shows nothing returns an empty list.
		for (; box.ShownText != ""; box.PressOK()) shown.Add(box.ShownText);
		return shown;
	}

	[Fact]
	public void ShareWithoutNetworkFailsAndMayBeTriedAgain() {
		Assert.Empty(Share(1));		// not completed
		AchievementManager.CompleteAllAchievement();
		// With no session open the same failure message shows on each try, and the achievement
		// stays unshared, so it can be tried again.
		Assert.Equal(new[] { "Sharing on Facebook failed." }, Share(1));
		Assert.Equal(new[] { "Sharing on Facebook failed." }, Share(1));
		Assert.False(AchievementManager.IsShared(1));
	}

	[Fact]
	public void OpenSessionPostsAndRewardsOnce() {
		AchievementManager.CompleteAllAchievement();
		Facebook.instance.result = new Hashtable { { "name", "Ann" } };
		// A dialog URL with a post_id is a successful post. A URL without one, as tried further
		// down, makes the share fail.
		Facebook.instance.dialogUrl = "fbconnect://success?post_id=1_2";
		FacebookAndroid.OpenSessionForTest();
		// A first successful share shows the unlock note with "Shared", then the reward message,
		// and money goes from 0 to 500.
		Assert.Equal(new[] { "Congratulations! First Blood achievement unlocked. Shared on Facebook.", "Sharing reward: 500 ginger." }, Share(1));
		Assert.Equal("Challenge complete: First Blood", Facebook.instance.dialog["name"]);
		Assert.StartsWith("Ann is on an adventure! ", Facebook.instance.dialog["caption"]);
		Assert.EndsWith(": Defeat your first monster.", Facebook.instance.dialog["caption"]);
		Assert.True(AchievementManager.IsShared(1));
		Assert.False(screen.facebookCheck.IsHidden());
		Assert.Equal(500, PlayerData.money);

		Assert.Empty(Share(1));		// a repeated share is refused
		// addToFacebook returns false for an achievement that is already shared, and no second
		// reward is paid.
		Assert.False(AchievementManager.addToFacebook(1));
		Assert.Equal(500, PlayerData.money);

		Facebook.instance.dialogUrl = "fbconnect://success";	// dialog closed without posting
		Assert.Equal(new[] { "Congratulations! Monster Hunter achievement unlocked. Sharing on Facebook failed." }, Share(2));
		Assert.False(AchievementManager.IsShared(2));
	}

	[Fact]
	public void GraphErrorsShowTheirMessages() {
		AchievementManager.CompleteAllAchievement();
		// With a session already open, the Graph error decides the message. An access-token error
		// becomes the session-expired notice, and any other error text is shown as given.
		Facebook.instance.session = true;
		Facebook.instance.error = "Error validating access token: the session is offline.";
		Assert.Equal(new[] { "Facebook session expired. Please log in again." }, Share(1));
		Facebook.instance.error = "Server busy";
		Assert.Equal(new[] { "Server busy" }, Share(1));
		Assert.False(AchievementManager.IsShared(1));
	}
}
