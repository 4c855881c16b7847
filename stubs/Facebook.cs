// Stand-in for the third-party Facebook plugin (sign-in, posting). No network: no session, login,
// dialogs and graph requests fail; only a test's own call opens a session or sets an answer.
using System;
using System.Collections.Generic;

public static class FacebookAndroid {
	public static bool isSessionValid() { return Facebook.instance.session; }

	public static void login() { FacebookManager.loginFailedEvent("No network connection."); }

	public static void showDialog(string method, Dictionary<string, string> parameters)
	{
		Facebook.instance.dialog = parameters;
		if(Facebook.instance.dialogUrl == null)
			FacebookManager.dialogFailedEvent("No network connection.");
		else
			FacebookManager.dialogCompletedWithUrlEvent(Facebook.instance.dialogUrl);
	}

	// test hook
	public static void OpenSessionForTest()
	{
		Facebook.instance.session = true;
		FacebookManager.sessionOpenedEvent();
	}
}

public class FacebookManager {
	public static Action sessionOpenedEvent = delegate {};
	public static Action<string> loginFailedEvent = delegate {};
	public static Action<string> dialogCompletedWithUrlEvent = delegate {};
	public static Action<string> dialogFailedEvent = delegate {};
}

public class Facebook {
	public static Facebook instance = new Facebook();

	public bool session;
	public string error = "No network connection.";	// graph answer unless result is set
	public object result;
	public string dialogUrl;				// null: the dialog fails
	public Dictionary<string, string> dialog;		// the last dialog's parameters

	public void graphRequest(string path, Action<string, object> callback)
	{
		callback(result == null ? error : null, result);
	}
}
