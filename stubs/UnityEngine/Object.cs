// Stand-in for the Unity engine: UnityEngine.Object (fake null after Destroy, Instantiate, Find).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
public class Object {
	internal string nm = "";
	internal bool dead;

	public string name {
		get => this is Component c ? c.gameObject.nm : nm;
		set { if (this is Component c) c.gameObject.nm = value; else nm = value; }
	}
	/// <summary>
	/// Unity's instance IDs are unique among live objects; a runtime hash code used here need not
	/// be.
	/// </summary>
	public int GetInstanceID() => System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
	public override string ToString() => name + " (" + GetType().Name + ")";

	// A destroyed object equals null, as in Unity.
	public static bool operator ==(Object a, Object b) {
		bool an = (object)a == null || a.dead, bn = (object)b == null || b.dead;
		return an || bn ? an && bn : ReferenceEquals(a, b);
	}
	public static bool operator !=(Object a, Object b) => !(a == b);
	public static implicit operator bool(Object o) => o != null;

	public static void Destroy(Object o) => Destroy(o, 0);
	public static void Destroy(Object o, float t) { if (o != null) Host.doomed.Add(new KeyValuePair<Object, float>(o, Time.time + t)); }
	public static void DestroyImmediate(Object o) { if (o != null) Host.Kill(o); }
	/// <summary>
	/// This does nothing here, whereas in Unity it keeps the object alive through the next scene
	/// load.
	/// </summary>
	public static void DontDestroyOnLoad(Object o) { }

	public static Object FindObjectOfType(Type t) { var a = FindObjectsOfType(t); return a.Length > 0 ? a[0] : null; }
	public static Object[] FindObjectsOfType(Type t) {
		var l = new List<Object>();
		foreach (var g in Host.objects.ToArray())
			if (g.activeInHierarchy) {
				if (t.IsInstanceOfType(g)) l.Add(g);
				foreach (var c in g.comps) if (t.IsInstanceOfType(c)) l.Add(c);
			}
		return l.ToArray();
	}

	public static Object Instantiate(Object o) => Clone(o, false, Vector3.zero, Quaternion.identity);
	public static Object Instantiate(Object o, Vector3 position, Quaternion rotation) => Clone(o, true, position, rotation);

	// Clones a whole hierarchy (a component argument: its GameObject's, returning the matching component).
	static Object Clone(Object o, bool place, Vector3 pos, Quaternion rot) {
		var src = o is Component ? ((Component)o).gameObject : o as GameObject;
		if (src == null) {
			var m = o is Material ? new Material((Material)o) : (Object)o.MemberwiseClone();
			m.name = o.name + "(Clone)";
			return m;
		}
		var map = new Dictionary<Object, Object>();
		Host.loading++;
		var root = Copy(src, null, map);
		Host.loading--;
		foreach (var kv in map)
			if (kv.Key is Component && !(kv.Key is Transform)) CopyFields(kv.Key, kv.Value, map);
		root.nm = src.nm + "(Clone)";
		root.transform.localPosition = place ? pos : src.transform.position;
		if (place) root.transform.localRotation = rot;
		Host.Register(root);
		if (root.activeInHierarchy) Host.Activate(root);
		return map[o];
	}

	static GameObject Copy(GameObject s, Transform parent, Dictionary<Object, Object> map) {
		var g = new GameObject(s.nm) { tag = s.tag, layer = s.layer, act = s.act };
		Transform st = s.transform, t = g.transform;
		map[s] = g; map[st] = t;
		t.localPosition = st.localPosition; t.localRotation = st.localRotation; t.localScale = st.localScale;
		if (parent != null) { t.p = parent; parent.kids.Add(t); }
		foreach (var c in s.comps) {
			if (c is Transform) continue;
			var n = (Component)Activator.CreateInstance(c.GetType(), true);
			n.go = g;
			if (n is Behaviour) ((Behaviour)n).en = ((Behaviour)c).en;
			g.comps.Add(n);
			map[c] = n;
		}
		foreach (var k in st.kids) Copy(k.gameObject, t, map);
		return g;
	}

	// Public fields are copied as the inspector would; references into the cloned hierarchy point at the clones.
	static void CopyFields(Object s, Object d, Dictionary<Object, Object> map) {
		// Only public fields are copied here, whereas Unity also copies private fields marked
		// SerializeField.
		foreach (var f in s.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
			if (!f.IsInitOnly && !f.IsDefined(typeof(NonSerializedAttribute), false)) f.SetValue(d, Remap(f.GetValue(s), map));
	}
	static object Remap(object v, Dictionary<Object, Object> map) {
		Object r;
		if (v is Object && map.TryGetValue((Object)v, out r)) return r;
		if (v is Array) {
			var a = (Array)((Array)v).Clone();
			for (int i = 0; i < a.Length; i++) a.SetValue(Remap(a.GetValue(i), map), i);
			return a;
		}
		// A generic list comes out as a new list holding the same elements, so, unlike Unity,
		// references inside it still point into the source hierarchy.
		if (v is IList && v.GetType().IsGenericType) return Activator.CreateInstance(v.GetType(), v);
		return v;
	}
}
}
