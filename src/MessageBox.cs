using System.Collections.Generic;
using UnityEngine;

// Message windows shown one at a time; the shown one is answered by its buttons.
public class MessageBox : MonoBehaviour
{
	public delegate void ButtonCallback();

	class Message
	{
		public string text;
		public MessageWindowType type;
		public ButtonCallback onYes, onNo;
	}

	public static MessageBox Instance;

	public string ShownText = "";	// "" when no window is shown
	public MessageWindowType ShownType;	// its buttons

	Message shown;
	Queue<Message> waiting = new Queue<Message>();

	void Awake()
	{
		Instance = this;
	}

	// a, b: layout values of the window (no layout here)
	public void AddMessage(string text, MessageWindowType type, ButtonCallback onYes = null, ButtonCallback onNo = null, int a = 0, int b = 0)
	{
		Message m = new Message();
		m.text = text;
		m.type = type;
		m.onYes = onYes;
		m.onNo = onNo;
		waiting.Enqueue(m);
		if (shown == null) ShowNext();
	}

	void ShowNext()
	{
		shown = waiting.Count > 0 ? waiting.Dequeue() : null;
		ShownText = shown != null ? shown.text : "";
		if (shown != null) ShownType = shown.type;
	}

	// OK and Yes answer yes
	void Answer(bool yes)
	{
		ButtonCallback call = yes ? shown.onYes : shown.onNo;
		ShowNext();
		if (call != null) call();
	}

	public void PressOK() { Answer(true); }
	public void PressYes() { Answer(true); }
	public void PressNo() { Answer(false); }
}
