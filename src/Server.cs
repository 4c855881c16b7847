/*
 * Declares reward kinds numbered from 1 and integer codes for events sent to a server.
 */
using UnityEngine;

public enum RewardType {
	ADD_HP = 1,
	ADD_ATK = 2,
	ADD_REG = 3,
	ADD_DEF = 4,
	ADD_ASPD = 5,
	ADD_MSPD = 6,
	ADD_GOLD = 7,
	GET_EQUIP = 8,
}
public struct ServerEvent {
	//100 Login
	public const int SendLogin = 100;
	//102 UpdateMainUi
	public const int SendUpdateMainUiInfo = 102;
	public const int SendDebugClient = 9999;
}
