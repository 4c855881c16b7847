// Stand-in for the Unity engine: GameObject (components, activation, messages, lookups).
using System;
using System.Collections.Generic;

namespace UnityEngine {
public sealed class GameObject : Object {
	internal List<Component> comps = new List<Component>();
	internal Transform t;
	internal bool act = true, scene;
	public string tag = "Untagged";
	public int layer;

	public GameObject(string name) {
		nm = name;
		t = new Transform { go = this };
		comps.Add(t);
		if (Host.loading == 0) { scene = true; Host.objects.Add(this); }
	}

	public Transform transform => t;
	public GameObject gameObject => this;
	public bool activeSelf => act;
	public bool activeInHierarchy => act && (t.p == null || t.p.gameObject.activeInHierarchy);
	public bool CompareTag(string tag) => this.tag == tag;

	// Re-entrant: OnEnable/OnDisable may call SetActive again.
	public void SetActive(bool value) {
		if (act == value) return;
		bool was = activeInHierarchy;
		act = value;
		if (!scene) return;
		if (!was && activeInHierarchy) Host.Activate(this);
		else if (was && !activeInHierarchy) Host.Deactivate(this);
	}

	public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
	public Component AddComponent(string className) {
		foreach (var a in AppDomain.CurrentDomain.GetAssemblies()) {
			var ty = a.GetType(className) ?? a.GetType("UnityEngine." + className);
			if (ty != null) return AddComponent(ty);
		}
		Debug.LogError("AddComponent: class '" + className + "' not found");
		return null;
	}
	public Component AddComponent(Type type) {
		if (type == typeof(Transform)) return t;
		foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
			foreach (var q in r.types) if (GetComponent(q) == null) AddComponent(q);
		var c = (Component)Activator.CreateInstance(type, true);
		c.go = this;
		comps.Add(c);
		if (c is MonoBehaviour && scene && activeInHierarchy) Host.Wake((MonoBehaviour)c);
		return c;
	}

	public Component GetComponent(Type type) => comps.Find(type.IsInstanceOfType);
	public T GetComponent<T>() { foreach (var c in comps) if (c is T) return (T)(object)c; return default(T); }
	public T[] GetComponents<T>() { var l = new List<T>(); foreach (var c in comps) if (c is T) l.Add((T)(object)c); return l.ToArray(); }
	public T GetComponentInChildren<T>() { var a = GetComponentsInChildren<T>(); return a.Length > 0 ? a[0] : default(T); }
	// Root first, depth first; inactive objects are skipped unless asked for.
	public T[] GetComponentsInChildren<T>(bool includeInactive = false) { var l = new List<T>(); Collect(this, l, includeInactive); return l.ToArray(); }
	static void Collect<T>(GameObject g, List<T> l, bool all) {
		if (!all && !g.activeInHierarchy) return;
		foreach (var c in g.comps) if (c is T) l.Add((T)(object)c);
		foreach (var k in g.t.kids) Collect(k.gameObject, l, all);
	}

	public void SendMessage(string methodName) => SendMessage(methodName, null, SendMessageOptions.RequireReceiver);
	public void SendMessage(string methodName, object value) => SendMessage(methodName, value, SendMessageOptions.RequireReceiver);
	public void SendMessage(string methodName, SendMessageOptions options) => SendMessage(methodName, null, options);
	// Calls the method, whatever its access, on every MonoBehaviour of an active object.
	public void SendMessage(string methodName, object value, SendMessageOptions options) {
		bool got = false;
		if (activeInHierarchy)
			foreach (var c in comps.ToArray())
				if (c is MonoBehaviour) got |= Host.Call((MonoBehaviour)c, methodName, value, true);
		if (!got && options == SendMessageOptions.RequireReceiver) Debug.LogError("SendMessage " + methodName + " has no receiver!");
	}

	/// <summary>
	/// Matches the whole name only, while Unity's Find also takes a path of parent and child names
	/// joined by slashes.
	/// </summary>
	public static GameObject Find(string name) => Host.objects.Find(g => g.nm == name && g.activeInHierarchy);
	/// <summary>
	/// A tag that no object has gives null here, while Unity throws for a tag that is not defined
	/// in the project.
	/// </summary>
	public static GameObject FindGameObjectWithTag(string tag) => Host.objects.Find(g => g.tag == tag && g.activeInHierarchy);
}
}
