/*
 * Collects string names for language, space, building and server list data as constants, so every
 * caller shares one spelling.
 */
using UnityEngine;

public struct XmlName {
	public const string LANGUAGE = "language";
	public const string SPACE = "space";

	public const string BUILDINGMAIN = "buildingMain";
	public const string BUILDINGREQ = "buildingReq";
	public const string BUILDINGLVCOST = "buildingLvCost";
	public const string BUILDINGLVICON = "buildingLvIcon";

	public const string SERVRE_LIST = "serverList";
}
