/*
 * Gathers text encoding names as string constants for choosing encodings by name.
 */
using UnityEngine;

public struct StringEncoding {
	public const string UTF8="UTF8";
	public const string UC="Unicode";
	public const string ASCII="ASCII";
}
