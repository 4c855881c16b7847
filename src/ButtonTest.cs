using UnityEngine;

/// <summary>
/// The boss HP bar's sizes.
/// </summary>
public class ButtonTest {
	public static float BossHpBarWidth;
	public static float BossHpBarHeight;
	public static float BossHpBarPreWidth;
	public static float BossHpBarPreHeight;
}
