/*
 * Shares the current achievement to Facebook and pays 500 coins once the post is published. A
 * press records the achievement id in postingAchID. If the session is valid, it requests the
 * user's profile; otherwise it starts a login, and the session-opened event resumes from there.
 * PostMessage builds a feed dialog from the profile name and achievement text, and the dialog
 * events end in DoPostSuccess or DialogFailedEvent. postingAchID is the shared state: -1 means no
 * post is in progress, and each failure path resets it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ButtonFacebook : MonoBehaviour
{
    string userName;
    /// <summary>
    /// Id of the achievement being shared, or -1 when idle. While a post is pending, it blocks
    /// another press for the same id.
    /// </summary>
    private int postingAchID = -1;

    private void OnDestroy()
    {
        // Removes exactly the handlers Start added, so the static events stop calling this
        // destroyed button.
        FacebookManager.dialogFailedEvent -= DialogFailedEvent;
        FacebookManager.dialogCompletedWithUrlEvent -= DialogCompletedWithUrlEvent;
        FacebookManager.sessionOpenedEvent -= SessionOpenedEvent;
        FacebookManager.loginFailedEvent -= LoginFailedEvent;
    }
    
    void Start()
    {
        FacebookManager.dialogFailedEvent += DialogFailedEvent;
        FacebookManager.dialogCompletedWithUrlEvent += DialogCompletedWithUrlEvent;
        FacebookManager.sessionOpenedEvent += SessionOpenedEvent;
        FacebookManager.loginFailedEvent += LoginFailedEvent;
    }
    
    public void OnButtonRelease()
    {
        // Presses do nothing while the achievement panel reports sharing as unavailable.
        if (!GUIAchievement.control.enableFacebook()) return;

        // A repeat press for the pending id is ignored. A press for a different achievement
        // replaces the pending one.
        if (postingAchID != GUIAchievement.control.nowAchID)
        {
            postingAchID = GUIAchievement.control.nowAchID;
            // When not logged in, CheckLogin starts a login and the flow continues in
            // SessionOpenedEvent.
            if (CheckLogin()) PoseMessageWithAccount();
        }
    }

    bool CheckLogin()
    {
        if (!FacebookAndroid.isSessionValid())
        {
            FacebookAndroid.login();
            return false;
        }
        return true;
    }

    void LoginFailedEvent(string obj)
    {
        // Clearing the pending id lets the same achievement be tried again.
        postingAchID = -1;
        MessageBox.Instance.AddMessage(TextTable.get_UITextByID(TextTable.ID.FAIL),
                       MessageWindowType.OK, null, null,
                       2, 1);
    }

    private void SessionOpenedEvent()
    {
        // Continues the post that was waiting on login, using the id stored at the press.
        PoseMessageWithAccount();
    }

    private void DialogFailedEvent(string error)
    {
        // Ignored when no post is pending, so stray dialog events show nothing.
        if (postingAchID == -1) return;

        // The id is copied before clearing, so the message can still name the achievement.
        int id = postingAchID;
        postingAchID = -1;
        
        MessageBox.Instance.AddMessage(TextTable.get_UITextByID(TextTable.ID.CONGRATULATION) +
                                       TextTable.get_AchievementTextByID(id) +
                                       TextTable.get_UITextByID(TextTable.ID.ACHIEVEMENT_GET) +
                                       TextTable.get_UITextByID(TextTable.ID.FAIL),
                       MessageWindowType.OK, null, null,
                       2, 1);
    }

    private void DialogCompletedWithUrlEvent(string obj)
    {
        // Only a result URL containing "post" counts as published; any other URL takes the failure
        // path.
        if (!obj.Contains("post"))
        {
            DialogFailedEvent(obj);
            return;
        }

        DoPostSuccess();
    }

    private void DoPostSuccess()
    {
        if (postingAchID == -1) return;
        int id = postingAchID;

        // If addToFacebook returns false, the id stays pending, no coins are given and no message
        // appears.
        if (!AchievementManager.addToFacebook(id))
            return;

        postingAchID = -1;

        // The check mark is hidden only if the panel still shows the same achievement.
        if(id == GUIAchievement.control.nowAchID)
            GUIAchievement.control.facebookCheck.Hide(false);

        // The reward is 500 coins, matching the amount printed in the second message.
        PlayerData.money += 500;
        MessageBox.Instance.AddMessage(TextTable.get_UITextByID(TextTable.ID.CONGRATULATION) +
                                       TextTable.get_AchievementTextByID(id) +
                                       TextTable.get_UITextByID(TextTable.ID.ACHIEVEMENT_GET) +
                                       TextTable.get_UITextByID(TextTable.ID.SUCCESS),
                       MessageWindowType.OK, null, null,
                       2, 1);

        MessageBox.Instance.AddMessage(TextTable.get_UITextByID(TextTable.ID.SHARE_GET_MONEY) +
                                       500.ToString() +
                                       TextTable.get_UITextByID(TextTable.ID.GINGER),
                       MessageWindowType.OK, null, null,
                       2, 1);
    }

    void PoseMessageWithAccount()
    {
        Facebook.instance.graphRequest("me", PostMessage);
    }

    private void PostMessage(string error, object result)
    {
        // Any error ends the attempt. An error mentioning "offline" shows the localized
        // session-expired text; others are shown as received.
        if (error != null)
        {
            postingAchID = -1;

            if (error.Contains("offline"))
            {
                MessageBox.Instance.AddMessage(TextTable.get_UITextByID(TextTable.ID.FB_SESSION_EXPIRED),
                           MessageWindowType.OK, null, null,
                           2, 1);
            }
            else
            {
                MessageBox.Instance.AddMessage(error,
                           MessageWindowType.OK, null, null,
                           2, 1);
            }
            return;
        }
    
        // The pending post may have been cleared by a failure event while the profile request was
        // in flight.
        if (postingAchID == -1) return;

        if (result.GetType() == typeof(ArrayList))
            Debug.Log("ArrayList");
        else if (result.GetType() == typeof(Hashtable))
            Debug.Log("Hashtable");

        // The profile is read as a Hashtable with a "name" key; the type checks above only log.
        Hashtable meta = result as Hashtable;

        string name     = meta["name"].ToString(); 

        AchievementData achData = AchievementLoader.GetData(postingAchID);
        if (achData != null)
        {
            string title        = TextTable.get_AchievementTextByID(achData.intTextID);
            string des          = TextTable.get_AchievementTextByID(achData.intDesID);
            // Example of the order: achievement text 0, congratulation, title, the achievement-got
            // text, then ": " and the description. The user's name is put in front of this in the
            // caption.
            string description  = TextTable.get_AchievementTextByID(0) + 
                                  TextTable.get_UITextByID(TextTable.ID.CONGRATULATION) + 
                                  title + 
                                  TextTable.get_UITextByID(TextTable.ID.ACHIEVEMENT_GET) + ": " + des;


            Dictionary<string, string> feedParams   = new Dictionary<string, string>()
            {
	            {"link"     , "http://www.fanpage.example/FantasyAdventureAPP" },
                {"name"     , TextTable.get_UITextByID(TextTable.ID.FB_CHALLENGE) + title },
	            {"picture"	, "http://images.example/images/FA_icon_75x75.png" },
                {"caption"  , name + description }
            };
            // Opens the feed dialog; its outcome arrives through dialogCompletedWithUrlEvent or
            // dialogFailedEvent.
            FacebookAndroid.showDialog("stream.publish", feedParams);
        }
        else
        {
            // For an unknown achievement id, the pending post is dropped without a message.
            postingAchID = -1;
        }
    }
}
