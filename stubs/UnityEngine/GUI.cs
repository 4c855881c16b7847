// Stand-in for the Unity engine: immediate-mode GUI. Draws nothing; records what is drawn into Host.Drawn
// and answers with the clicks and typed text that the host gave for this frame.
namespace UnityEngine {
public class GUI {
	public delegate void WindowFunction(int id);
}
public class GUIStyle {
	public static GUIStyle none => new GUIStyle();
}
public sealed class GUILayoutOption { }

public static class GUILayout {
	public static GUILayoutOption Width(float width) => new GUILayoutOption();
	public static GUILayoutOption Height(float height) => new GUILayoutOption();
	public static void BeginHorizontal(params GUILayoutOption[] options) { }
	public static void EndHorizontal() { }
	public static void BeginVertical(params GUILayoutOption[] options) { }
	public static void EndVertical() { }
	public static void BeginArea(Rect screenRect) { }
	public static void EndArea() { }
	public static void Space(float pixels) { }
	public static void FlexibleSpace() { }
	/// <summary>
	/// The scroll position comes back unchanged, where Unity returns it moved by the user's
	/// scrolling.
	/// </summary>
	public static Vector2 BeginScrollView(Vector2 scrollPosition, GUIStyle style) => scrollPosition;
	public static Vector2 BeginScrollView(Vector2 scrollPosition, params GUILayoutOption[] options) => scrollPosition;
	public static void EndScrollView() { }

	public static void Box(string text, params GUILayoutOption[] options) => Host.Drawn.Add("Box:" + text);
	public static void Label(string text, params GUILayoutOption[] options) => Host.Drawn.Add("Label:" + text);
	public static bool Button(string text, params GUILayoutOption[] options) {
		Host.Drawn.Add("Button:" + text);
		return Host.clicks.Remove(text);
	}
	public static string TextField(string text, params GUILayoutOption[] options) {
		string s;
		if (Host.typed.TryGetValue(Host.field++, out s)) text = s;
		Host.Drawn.Add("Field:" + text);
		return text;
	}
	/// <summary>
	/// The rect comes back as given, while Unity returns a dragged window's new place.
	/// </summary>
	public static Rect Window(int id, Rect screenRect, GUI.WindowFunction func, string text, params GUILayoutOption[] options) {
		Host.Drawn.Add("Window:" + text);
		func(id);
		return screenRect;
	}
}
}
