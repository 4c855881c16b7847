/*
 * Pairs a text ID with a numeric amount as a plain value type.
 */
using UnityEngine;

public struct SubPropertyInfo
{
	public int textID;
	public float num;
}
