using UnityEngine;

/// <summary>
/// This build's switches.
/// </summary>
public class VersionControl {
	public enum VersionList { TW, Global }

	public static VersionList VersionType = VersionList.TW;
	public static int PrivacyPolicyType = 0;		//which privacy text the TW build shows
	public static bool ShowPrivacyPolicy = true;
	public static bool ShowCompanyWeb = true;
	public static bool ShowTordaVexVersion = false;
	public static bool Use50MBVersion = false;
	public static bool TurboChargingPoints = true;	//purchases from the pause menu
	public static bool Ver_BuyGoldSwitch = true;
	public static bool Ver_ColdTimeHalf = true;
	/// <summary>
	/// Ver_DoubleGold and Ver_UnLockGod are read when the pause buttons enable; false hides that
	/// button.
	/// </summary>
	public static bool Ver_DoubleGold = true;
	public static bool Ver_UnLockGod = true;
	public static bool Ver_OpenBigMap = true;
}
