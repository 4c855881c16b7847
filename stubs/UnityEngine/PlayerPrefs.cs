// Stand-in for the Unity engine: PlayerPrefs, kept in Host.DataPath/playerprefs.txt (one "key type value" line each, escaped).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine {
public static class PlayerPrefs {
	static Dictionary<string, string> v = new Dictionary<string, string>(); // value with a type letter in front: i, f, s
	static string File => Path.Combine(Host.DataPath, "playerprefs.txt");
	static PlayerPrefs() => Load();

	internal static void Load() {
		v.Clear();
		if (!System.IO.File.Exists(File)) return;
		foreach (var l in System.IO.File.ReadAllLines(File)) {
			var p = l.Split(' ');
			if (p.Length == 2) v[Uri.UnescapeDataString(p[0])] = Uri.UnescapeDataString(p[1]);
		}
	}
	public static void Save() {
		Directory.CreateDirectory(Host.DataPath);
		var l = new List<string>();
		foreach (var kv in v) l.Add(Uri.EscapeDataString(kv.Key) + " " + Uri.EscapeDataString(kv.Value));
		System.IO.File.WriteAllLines(File, l);
	}
	/// <summary>
	/// Each set writes the file at once, whereas Unity keeps changes in memory until Save or quit.
	/// </summary>
	static void Set(string key, string value) { v[key] = value; Save(); }
	static string Get(string key, char type) { string s; return v.TryGetValue(key, out s) && s[0] == type ? s.Substring(1) : null; }

	public static void SetInt(string key, int value) => Set(key, "i" + value);
	public static void SetFloat(string key, float value) => Set(key, "f" + value.ToString("R", CultureInfo.InvariantCulture));
	public static void SetString(string key, string value) => Set(key, "s" + value);
	public static int GetInt(string key, int defaultValue = 0) { var s = Get(key, 'i'); return s == null ? defaultValue : int.Parse(s); }
	public static float GetFloat(string key, float defaultValue = 0) { var s = Get(key, 'f'); return s == null ? defaultValue : float.Parse(s, CultureInfo.InvariantCulture); }
	public static string GetString(string key, string defaultValue = "") => Get(key, 's') ?? defaultValue;
	public static bool HasKey(string key) => v.ContainsKey(key);
	/// <summary>
	/// Deleting also writes the file at once, which Unity leaves until Save.
	/// </summary>
	public static void DeleteKey(string key) { v.Remove(key); Save(); }
	public static void DeleteAll() { v.Clear(); Save(); }
}
}
