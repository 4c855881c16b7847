// Stand-in for the Unity engine: Resources.Load from the Resources folder copied next to the program, and TextAsset.
//
// Prefab files (<path>.prefab) are plain text, one item per line; indentation gives the nesting;
// blank lines and lines starting with '#' are skipped:
//   GameObject <name>     an object (the first is the prefab's root; one indented under another is its child)
//   <ClassName>           a component, added to the GameObject it is indented under ("Transform" is the object's own)
//   <member> = <value>    sets a public field or property of the component (or GameObject: tag, layer, active)
//                         it is indented under
// Values: numbers, true/false, enum names, text (the rest of the line), structs (Vector3, Color ...) as numbers
// separated by spaces, arrays as [a, b, c]. For a field of an engine object type the value is the name of an object
// in this prefab (that GameObject, or its component of the field's type), else a Resources path (that asset, or
// its component of the field's type), or "new" (a fresh instance, e.g. a Material). Example:
//   GameObject Model
//   	Animation
//   	GoodGuyBodyLocation
//   		leftHand = LeftHand
//   	GameObject LeftHand
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;

namespace UnityEngine {
public class TextAsset : Object {
	public string text { get; internal set; }
	public byte[] bytes => Encoding.UTF8.GetBytes(text);
}

// No bundles are made here (no expansion file); a bundle holds nothing.
public class AssetBundle : Object {
	public Object Load(string name) => null;
}

public static class Resources {
	internal static Dictionary<string, Object> cache = new Dictionary<string, Object>();

	public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }
	public static Object Load(string path, Type type) {
		var o = Load(path);
		if (type.IsInstanceOfType(o)) return o;
		return o is GameObject && typeof(Component).IsAssignableFrom(type) ? ((GameObject)o).GetComponent(type) : null;
	}
	// A .prefab file gives a GameObject asset (not in the scene), images a Texture2D, sounds an AudioClip, any other file a TextAsset.
	public static Object Load(string path) {
		Object o;
		if (cache.TryGetValue(path, out o)) return o;
		string dir = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
		if (!Directory.Exists(dir)) return null;
		string file = Array.Find(Directory.GetFiles(dir, Path.GetFileName(path) + ".*"), f => Path.GetFileNameWithoutExtension(f) == Path.GetFileName(path));
		if (file == null) return null;
		switch (Path.GetExtension(file).ToLowerInvariant()) {
			case ".prefab": Host.loading++; try { o = Prefab(File.ReadAllText(file)); } finally { Host.loading--; } break;
			case ".png": case ".jpg": o = new Texture2D(); break;
			case ".wav": case ".ogg": case ".mp3": o = new AudioClip(); break;
			default: o = new TextAsset { text = File.ReadAllText(file) }; break;
		}
		if (!(o is GameObject)) o.nm = Path.GetFileName(path);
		return cache[path] = o;
	}

	static GameObject Prefab(string text) {
		var stack = new List<KeyValuePair<int, Object>>();
		var sets = new List<KeyValuePair<Object, string>>();
		var all = new List<GameObject>();
		foreach (var line in text.Split('\n')) {
			string t = line.Trim();
			if (t == "" || t[0] == '#') continue;
			int ind = line.Length - line.TrimStart().Length, eq = t.IndexOf('=');
			while (stack.Count > 0 && stack[stack.Count - 1].Key >= ind) stack.RemoveAt(stack.Count - 1);
			var up = stack.Count > 0 ? stack[stack.Count - 1].Value : null;
			Object o;
			if (eq > 0) { sets.Add(new KeyValuePair<Object, string>(up, t)); continue; }
			if (t.StartsWith("GameObject ")) {
				var g = new GameObject(t.Substring(11).Trim());
				if (up != null) g.transform.SetParent(((GameObject)up).transform);
				all.Add(g);
				o = g;
			} else o = ((GameObject)up).AddComponent(t);
			stack.Add(new KeyValuePair<int, Object>(ind, o));
		}
		foreach (var kv in sets) {
			Object o = kv.Key;
			int eq = kv.Value.IndexOf('=');
			string name = kv.Value.Substring(0, eq).Trim(), value = kv.Value.Substring(eq + 1).Trim();
			if (name == "active") { ((GameObject)o).act = bool.Parse(value); continue; }
			var f = o.GetType().GetField(name);
			if (f != null) f.SetValue(o, Parse(f.FieldType, value, all));
			else { var p = o.GetType().GetProperty(name); p.SetValue(o, Parse(p.PropertyType, value, all)); }
		}
		return all[0];
	}

	static object Parse(Type t, string v, List<GameObject> all) {
		if (t.IsArray) {
			var parts = v.Trim('[', ']').Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
			var a = Array.CreateInstance(t.GetElementType(), parts.Length);
			for (int i = 0; i < parts.Length; i++) a.SetValue(Parse(t.GetElementType(), parts[i], all), i);
			return a;
		}
		if (typeof(Object).IsAssignableFrom(t)) {
			if (v == "new") return Activator.CreateInstance(t, true);
			Object o = all.Find(g => g.nm == v) ?? Load(v);
			return o is GameObject && typeof(Component).IsAssignableFrom(t) ? ((GameObject)o).GetComponent(t) : o;
		}
		if (t == typeof(string)) return v;
		if (t.IsEnum) return Enum.Parse(t, v);
		if (t.IsPrimitive) return Convert.ChangeType(v, t, CultureInfo.InvariantCulture);
		object s = Activator.CreateInstance(t);
		var fs = t.GetFields(BindingFlags.Public | BindingFlags.Instance);
		var n = v.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		for (int i = 0; i < n.Length; i++) fs[i].SetValue(s, float.Parse(n[i], CultureInfo.InvariantCulture));
		return s;
	}
}
}
