using UnityEngine;

/// <summary>
/// A text drawn over its shadow: both show the same string; only the text takes a colour.
/// </summary>
public class SpriteTextWithShadow : MonoBehaviour {
	public SpriteText text;
	public SpriteText shadow;

	public void Hide(bool b){
		text.Hide(b);
		shadow.Hide(b);
	}
	public void SetText(string s){
		text.Text = s;
		shadow.Text = s;
	}
	public void SetTextColor(Color c){
		text.SetColor(c);
	}
}
