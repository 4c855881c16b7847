// Buttons of a message window: OK alone, or Yes and No.
public enum MessageWindowType
{
	OK,
	YesNo
}
