// Stand-in for the Unity engine: Time, Input, Screen, Application, Debug, Random, attributes and small enums.
using System;
using System.Collections.Generic;

namespace UnityEngine {
public static class Time {
	public static float time { get; internal set; }
	public static float deltaTime { get; internal set; }
	public static float realtimeSinceStartup { get; internal set; }
	public static int frameCount { get; internal set; }
	public static float timeScale = 1;
	/// <summary>
	/// Fixed at 0.02 and read-only in this stub, while Unity lets a script set fixedDeltaTime.
	/// </summary>
	public static float fixedDeltaTime => 0.02f;
}

public static class Input {
	public static bool GetKeyDown(KeyCode key) => Host.keys.Contains(key);
}

public enum KeyCode {
	None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
	Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
	A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z
}

public static class Screen {
	/// <summary>
	/// Always 1280 by 720 here, whereas Unity reports the real window or display size.
	/// </summary>
	public static int width => 1280;
	public static int height => 720;
}

// Engine scenes are not written: a level load is recorded for the host and loads nothing.
public static class Application {
	public static string loadedLevelName { get; internal set; } = "";
	public static string persistentDataPath => Host.DataPath;
	public static void LoadLevel(string name) { Host.LoadedLevels.Add(name); loadedLevelName = name; }
	public static void LoadLevelAdditive(string name) => LoadLevel(name);
	public static void OpenURL(string url) => Host.OpenedURLs.Add(url);
}

// Messages go to Console.Error only when UNITY_LOG=1 (exceptions always); the last ones stay in Logs.
public static class Debug {
	public static List<string> Logs = new List<string>();
	static void Write(string s, bool always = false) {
		if (Logs.Count >= 200) Logs.RemoveAt(0);
		Logs.Add(s);
		if (always || Environment.GetEnvironmentVariable("UNITY_LOG") == "1") Console.Error.WriteLine(s);
	}
	public static void Log(object message) => Write("" + message);
	public static void Log(object message, Object context) => Write("" + message);
	public static void LogWarning(object message) => Write("Warning: " + message);
	public static void LogWarning(object message, Object context) => Write("Warning: " + message);
	public static void LogError(object message) => Write("Error: " + message);
	public static void LogError(object message, Object context) => Write("Error: " + message);
	public static void LogException(Exception e) => Write("Exception: " + e, true);
}

public static class Random {
	static System.Random r = new System.Random();
	/// <summary>
	/// Write-only in this stub, while Unity's seed can also be read back.
	/// </summary>
	public static int seed { set => r = new System.Random(value); }
	public static float value => (float)r.NextDouble();
	public static int Range(int min, int max) => min < max ? r.Next(min, max) : min;
	public static float Range(float min, float max) => min + (float)r.NextDouble() * (max - min);
}

public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

[AttributeUsage(AttributeTargets.Field)]
public sealed class HideInInspector : Attribute { }
[AttributeUsage(AttributeTargets.Field)]
public sealed class SerializeField : Attribute { }
[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
public sealed class RequireComponent : Attribute {
	internal Type[] types;
	public RequireComponent(params Type[] types) { this.types = types; }
}
}
