/*
 * Advances the dialog through GUIDialog.NextString on each release.
 */
using UnityEngine;

public class ButtonNextDialog : MonoBehaviour
{
	public void OnButtonRelease()
	{
		GUIDialog.NextString();
	}
}
