// Stand-in for the EZ GUI library (third-party UI): pointer input, sprite text and a sprite.
// No drawing: each keeps what it was told (text, colour, hidden) so a run can read it.
using UnityEngine;

// One touch or click as EZ GUI hands it to a control's ProcessInput.
public struct POINTER_INFO {
	public enum INPUT_EVENT { NO_CHANGE, PRESS, RELEASE, TAP, RELEASE_OFF }
	public INPUT_EVENT evt;
}

// A control that takes touches.
public interface IUIObject {
	bool IsEnableControl { get; }
	void ProcessInput(ref POINTER_INFO ptr);
}

// The touch screen (the host's side): a touch reaches a control only while its input is on.
public static class UIManager {
	public static void Touch(IUIObject control, POINTER_INFO.INPUT_EVENT evt) {
		if (!control.IsEnableControl) return;
		POINTER_INFO ptr = new POINTER_INFO();
		ptr.evt = evt;
		control.ProcessInput(ref ptr);
	}
}

public class SpriteText : MonoBehaviour {
	public string Text = "";
	public Color color = Color.white;
	bool hidden;

	public void SetColor(Color c) { color = c; }
	public void Hide(bool tf) { hidden = tf; }
	public bool IsHidden() { return hidden; }
}

public class SimpleSprite : MonoBehaviour {
	public Color color = Color.white;
	bool hidden;

	public void SetColor(Color c) { color = c; }
	public void Hide(bool tf) { hidden = tf; }
	public bool IsHidden() { return hidden; }
}
