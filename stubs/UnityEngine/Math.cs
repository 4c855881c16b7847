// Stand-in for the Unity engine: Mathf, vectors, Quaternion, Color, Rect, Keyframe and AnimationCurve.
using System;

namespace UnityEngine {
public static class Mathf {
	public const float PI = (float)Math.PI, Deg2Rad = PI / 180;
	public static float Min(float a, float b) => a < b ? a : b;
	public static int Min(int a, int b) => a < b ? a : b;
	public static float Max(float a, float b) => a > b ? a : b;
	public static int Max(int a, int b) => a > b ? a : b;
	public static float Clamp(float v, float min, float max) => v < min ? min : v > max ? max : v;
	public static int Clamp(int v, int min, int max) => v < min ? min : v > max ? max : v;
	public static float Clamp01(float v) => Clamp(v, 0, 1);
	public static float Abs(float v) => Math.Abs(v);
	public static int Abs(int v) => Math.Abs(v);
	public static float Lerp(float a, float b, float t) => a + (b - a) * Clamp01(t);
	public static float Sqrt(float f) => (float)Math.Sqrt(f);
	public static int FloorToInt(float f) => (int)Math.Floor(f);
	public static int RoundToInt(float f) => (int)Math.Round(f);
}

public struct Vector2 {
	public float x, y;
	public Vector2(float x, float y) { this.x = x; this.y = y; }
	public static Vector2 zero => new Vector2(0, 0);
}

public struct Vector3 {
	public float x, y, z;
	public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	public static Vector3 zero => new Vector3(0, 0, 0);
	public static Vector3 one => new Vector3(1, 1, 1);
	public static Vector3 up => new Vector3(0, 1, 0);
	public static Vector3 down => new Vector3(0, -1, 0);
	public static Vector3 left => new Vector3(-1, 0, 0);
	public static Vector3 right => new Vector3(1, 0, 0);
	public static Vector3 forward => new Vector3(0, 0, 1);
	public float magnitude => Mathf.Sqrt(x * x + y * y + z * z);
	public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;
	public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Mathf.Clamp01(t);
	public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
	public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
	public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
	public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);
	public static bool operator ==(Vector3 a, Vector3 b) => (a - b).magnitude < 1e-5f;
	public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
	/// <summary>
	/// Full precision here, while Unity rounds each component to a fixed number of decimals.
	/// </summary>
	public override string ToString() => "(" + x + ", " + y + ", " + z + ")";
}

public struct Quaternion {
	public float x, y, z, w;
	public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
	public static Quaternion identity => new Quaternion(0, 0, 0, 1);
	// Unity's order: z, then x, then y (degrees).
	public static Quaternion Euler(float x, float y, float z) => Axis(y, 0, 1, 0) * Axis(x, 1, 0, 0) * Axis(z, 0, 0, 1);
	static Quaternion Axis(float deg, float ax, float ay, float az) {
		float h = deg * Mathf.Deg2Rad / 2, s = (float)Math.Sin(h);
		return new Quaternion(ax * s, ay * s, az * s, (float)Math.Cos(h));
	}
	public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
		a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z, a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x, a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
}

public struct Color {
	public float r, g, b, a;
	public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	public Color(float r, float g, float b) : this(r, g, b, 1) { }
	public static Color red => new Color(1, 0, 0);
	public static Color green => new Color(0, 1, 0);
	public static Color yellow => new Color(1, 0.92f, 0.016f);
	public static Color white => new Color(1, 1, 1);
	public static Color black => new Color(0, 0, 0);
	public static Color clear => new Color(0, 0, 0, 0);
	public static Color Lerp(Color a, Color b, float t) {
		t = Mathf.Clamp01(t);
		return new Color(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t);
	}
	/// <summary>
	/// Exact comparison in this stub, whereas Unity's colour equality treats colours within a tiny
	/// distance as equal.
	/// </summary>
	public static bool operator ==(Color x, Color y) => x.r == y.r && x.g == y.g && x.b == y.b && x.a == y.a;
	public static bool operator !=(Color x, Color y) => !(x == y);
	/// <summary>
	/// Full precision here, while Unity prints each channel to a fixed number of decimals.
	/// </summary>
	public override string ToString() => "RGBA(" + r + ", " + g + ", " + b + ", " + a + ")";
}

public struct Rect {
	public float x, y, width, height;
	public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
}

public enum WrapMode { Default = 0, Once = 1, Clamp = 1, Loop = 2, PingPong = 4, ClampForever = 8 }

public struct Keyframe {
	public float time, value, inTangent, outTangent;
	public Keyframe(float time, float value) { this.time = time; this.value = value; inTangent = outTangent = 0; }
}

public class AnimationCurve {
	public Keyframe[] keys;
	public WrapMode preWrapMode, postWrapMode;
	public AnimationCurve(params Keyframe[] keys) { this.keys = keys; }
	// Cubic Hermite between keys; Loop wraps the time into the keys' range, otherwise it is clamped.
	public float Evaluate(float time) {
		float t0 = keys[0].time, t1 = keys[keys.Length - 1].time, len = t1 - t0;
		// Only Loop wraps, so a PingPong mode here clamps like Clamp, where Unity bounces the time
		// back and forth.
		if (len > 0 && (time < t0 && preWrapMode == WrapMode.Loop || time > t1 && postWrapMode == WrapMode.Loop))
			time -= (float)Math.Floor((time - t0) / len) * len;
		if (time <= t0) return keys[0].value;
		if (time >= t1) return keys[keys.Length - 1].value;
		int i = 1;
		while (keys[i].time < time) i++;
		Keyframe k0 = keys[i - 1], k1 = keys[i];
		float dt = k1.time - k0.time, s = (time - k0.time) / dt, s2 = s * s, s3 = s2 * s;
		return (2 * s3 - 3 * s2 + 1) * k0.value + (s3 - 2 * s2 + s) * dt * k0.outTangent
			+ (-2 * s3 + 3 * s2) * k1.value + (s3 - s2) * dt * k1.inTangent;
	}
}
}
