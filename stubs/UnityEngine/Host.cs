// Stand-in for the Unity engine: the host side (frame loop, message dispatch, coroutines, input given by a run).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine {
public static class Host {
	public static float FrameTime = 0.02f; // game time per frame (at timeScale 1); Reset puts it back
	public static List<string> Drawn = new List<string>(), LoadedLevels = new List<string>(), OpenedURLs = new List<string>();
	static string dataPath = Path.Combine(AppContext.BaseDirectory, "data");
	// Folder of the PlayerPrefs file; setting it reloads them from there.
	public static string DataPath { get => dataPath; set { dataPath = value; PlayerPrefs.Load(); } }

	internal static List<GameObject> objects = new List<GameObject>();
	internal static List<Coroutine> cos = new List<Coroutine>();
	internal static List<KeyValuePair<Object, float>> doomed = new List<KeyValuePair<Object, float>>();
	internal static int loading, field;  // >0: building assets (not in the scene); TextField counter
	internal static HashSet<KeyCode> keys = new HashSet<KeyCode>(), nextKeys = new HashSet<KeyCode>();
	internal static List<string> clicks = new List<string>(), nextClicks = new List<string>();
	internal static Dictionary<int, string> typed = new Dictionary<int, string>(), nextTyped = new Dictionary<int, string>();
	static float fixedTime;

	public static void Reset() {
		// the scene is unloaded: its objects get OnDisable and OnDestroy, as on a level change
		foreach (var g in objects.ToArray()) if (!g.dead && g.t.p == null) Kill(g);
		objects.Clear(); cos.Clear(); doomed.Clear(); Resources.cache.Clear();
		loading = 0; fixedTime = 0; FrameTime = 0.02f;
		Time.time = Time.deltaTime = Time.realtimeSinceStartup = 0; Time.timeScale = 1; Time.frameCount = 0;
		keys.Clear(); nextKeys.Clear(); clicks.Clear(); nextClicks.Clear(); typed.Clear(); nextTyped.Clear();
		Drawn.Clear(); LoadedLevels.Clear(); OpenedURLs.Clear(); Debug.Logs.Clear();
		Application.loadedLevelName = "";
		RenderSettings.ambientLight = new Color(0.2f, 0.2f, 0.2f, 1);
		PlayerPrefs.Load();
	}

	public static void PressKey(KeyCode key) => nextKeys.Add(key);
	public static void ClickButton(string label) => nextClicks.Add(label);
	public static void TypeText(int field, string text) { nextTyped[field] = text; }

	public static void RunSeconds(float seconds) {
		float end = Time.time + seconds - 0.0001f;
		int n = 0, min = (int)Math.Round(seconds / FrameTime);
		while (Time.time < end && !(Time.timeScale == 0 && n >= min)) { Frame(); n++; }
	}

	public static void Frame(int count = 1) {
		for (int i = 0; i < count; i++) {
			Time.frameCount++;
			// Each frame adds the fixed FrameTime, and realtimeSinceStartup adds it too, where
			// Unity measures the real time a frame took.
			Time.deltaTime = FrameTime * Time.timeScale;
			Time.time += Time.deltaTime;
			Time.realtimeSinceStartup += FrameTime;
			keys = nextKeys; nextKeys = new HashSet<KeyCode>();
			Starts();
			// The fixed steps catch up with Time.time however many are due, while Unity caps the
			// time one frame may add with Time.maximumDeltaTime.
			while (fixedTime + Time.fixedDeltaTime <= Time.time + 0.0001f) {
				fixedTime += Time.fixedDeltaTime;
				Each("FixedUpdate");
				Physics.Step();
				Resume(1);
			}
			Each("Update");
			Resume(0);
			Each("LateUpdate");
			Drawn.Clear(); field = 0;
			clicks = nextClicks; nextClicks = new List<string>();
			typed = nextTyped; nextTyped = new Dictionary<int, string>();
			// OnGUI runs once a frame here, whereas Unity calls it several times a frame, once per
			// GUI event such as layout, repaint or input.
			Each("OnGUI");
			clicks.Clear(); typed.Clear();
			Resume(2);
			for (int d; (d = doomed.FindIndex(x => x.Value <= Time.time + 0.0001f)) >= 0; ) {
				var o = doomed[d].Key;
				doomed.RemoveAt(d);
				Kill(o);
			}
		}
	}

	static List<MonoBehaviour> Behaviours() {
		var l = new List<MonoBehaviour>();
		foreach (var g in objects) foreach (var c in g.comps) if (c is MonoBehaviour) l.Add((MonoBehaviour)c);
		return l;
	}
	static void Starts() {
		for (bool any = true; any; ) {
			any = false;
			foreach (var b in Behaviours())
				if (!b.dead && b.awoken && !b.started && b.en && b.go.activeInHierarchy) { b.started = any = true; Call(b, "Start"); }
		}
	}
	static void Each(string m) {
		foreach (var b in Behaviours()) if (!b.dead && b.started && b.en && b.go.activeInHierarchy) Call(b, m);
	}

	// --- messages: the most-derived declaration of that name, any access ---
	static Dictionary<(Type, string, bool), MethodInfo> found = new Dictionary<(Type, string, bool), MethodInfo>();
	internal static MethodInfo Find(Type t, string name, bool hasArg) {
		var key = (t, name, hasArg);
		MethodInfo m;
		if (found.TryGetValue(key, out m)) return m;
		for (var x = t; m == null && x != typeof(MonoBehaviour) && x != null; x = x.BaseType)
			foreach (var c in x.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)) {
				int n = c.GetParameters().Length;
				if (c.Name == name && n <= 1 && (m == null || n == (hasArg ? 1 : 0))) m = c;
			}
		return found[key] = m;
	}
	internal static bool Call(MonoBehaviour b, string name, object arg = null, bool hasArg = false) {
		var m = Find(b.GetType(), name, hasArg);
		if (m == null) return false;
		try {
			var r = m.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { arg });
			if (r is IEnumerator) b.StartCoroutine((IEnumerator)r);
		} catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
		return true;
	}

	// --- life cycle ---
	internal static void Register(GameObject g) {
		g.scene = true;
		objects.Add(g);
		foreach (var k in g.t.kids) Register(k.gameObject);
	}
	internal static void Wake(MonoBehaviour b) {
		if (!b.awoken) { b.awoken = true; Call(b, "Awake"); }
		if (b.en && !b.on && !b.dead && b.go.activeInHierarchy) { b.on = true; Call(b, "OnEnable"); }
	}
	// Awake/OnEnable down an object that became active; stops where a message deactivated it again.
	internal static void Activate(GameObject g) {
		foreach (var c in g.comps.ToArray()) {
			if (!g.activeInHierarchy) return;
			if (c is MonoBehaviour && !c.dead) Wake((MonoBehaviour)c);
		}
		foreach (var k in g.t.kids.ToArray()) if (g.activeInHierarchy && k.go.act) Activate(k.gameObject);
	}
	internal static void Deactivate(GameObject g) {
		foreach (var c in g.comps.ToArray()) {
			var b = c as MonoBehaviour;
			if (b == null) continue;
			Stop(b, x => true);
			if (b.on) { b.on = false; Call(b, "OnDisable"); }
		}
		foreach (var k in g.t.kids.ToArray()) Deactivate(k.gameObject);
	}
	// Destroy: OnDisable, then OnDestroy, children too.
	internal static void Kill(Object o) {
		if (o.dead) return;
		var g = o as GameObject;
		if (g == null && o is Component) {
			KillPart((Component)o);
			((Component)o).go.comps.Remove((Component)o);
		} else if (g != null) {
			if (g.scene && g.activeInHierarchy) Deactivate(g);
			KillTree(g);
			if (g.t.p != null) g.t.p.kids.Remove(g.t);
		} else o.dead = true;
	}
	static void KillTree(GameObject g) {
		foreach (var c in g.comps.ToArray()) KillPart(c);
		foreach (var k in g.t.kids.ToArray()) KillTree(k.gameObject);
		g.dead = true;
		objects.Remove(g);
	}
	static void KillPart(Component c) {
		var b = c as MonoBehaviour;
		if (b != null) {
			Stop(b, x => true);
			if (b.on) { b.on = false; Call(b, "OnDisable"); }
			if (b.awoken) Call(b, "OnDestroy");
		}
		c.dead = true;
	}

	// --- coroutines ---
	internal static Coroutine StartCo(MonoBehaviour b, IEnumerator e, string name) {
		if (!b.go.activeInHierarchy || !b.go.scene) {
			Debug.LogError("Coroutine couldn't be started because the game object '" + b.name + "' is inactive!");
			return null;
		}
		var c = new Coroutine { owner = b, e = e, name = name };
		cos.Add(c);
		Step(c);
		return c;
	}
	internal static void Stop(MonoBehaviour b, Predicate<Coroutine> which) {
		foreach (var c in cos.FindAll(c => c.owner == b && which(c))) { c.done = true; cos.Remove(c); }
	}
	static void Step(Coroutine c) {
		c.frame = Time.frameCount;
		bool more = false;
		try { more = c.e.MoveNext(); } catch (Exception x) { Debug.LogException(x); }
		if (c.done) return;
		if (!more) {
			c.done = true;
			cos.Remove(c);
			var w = c.waiter;
			if (w != null && !w.done) Step(w);
			return;
		}
		c.wait = c.e.Current;
		var inner = c.wait as Coroutine;
		if (inner != null && !inner.done) inner.waiter = c;
		else if (inner != null) c.wait = null;
		if (c.wait is WaitForSeconds) c.until = Time.time + ((WaitForSeconds)c.wait).s - 0.0001f;
	}
	// 0: after Update; 1: after a fixed step; 2: end of frame.
	static void Resume(int phase) {
		foreach (var c in cos.ToArray()) {
			var w = c.wait;
			if (c.done) continue;
			if (phase == 1 ? w is WaitForFixedUpdate : phase == 2 ? w is WaitForEndOfFrame
				: !(w is WaitForFixedUpdate || w is WaitForEndOfFrame || w is Coroutine) && c.frame < Time.frameCount && (!(w is WaitForSeconds) || Time.time >= c.until))
				Step(c);
		}
	}
}
}
