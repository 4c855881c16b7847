using UnityEngine;

/// <summary>
/// The dialog panel: shows its lines one at a time; after the last it closes and the area starts.
/// </summary>
public class GUIDialog : MonoBehaviour {
	public static GUIDialog instance;
	public SpriteText text;
	public string[] lines;
	public int index = 0;

	// Opening the panel starts from its first line.
	void OnEnable(){
		instance = this;
		index = 0;
		text.Text = lines[0];
	}
	public static void NextString(){
		instance.index++;
		if(instance.index<instance.lines.Length){
			instance.text.Text = instance.lines[instance.index];
		}
		else{
			instance.gameObject.SetActive(false);
			StateControl.AreaStartAfterDialog();
		}
	}
}
