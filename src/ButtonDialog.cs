/*
 * Forwards a click to the current area's object as a ClickToNext message; it is ignored if nothing
 * there receives it.
 */
using UnityEngine;

public class ButtonDialog : MonoBehaviour 
{
    public void OnButtonRelease()
    {
		MapData.Areas[StateControl.AreaNow].SendMessage("ClickToNext", SendMessageOptions.DontRequireReceiver);
    }
}
