// Stand-in for the Unity engine: colliders, rigidbody, layers and the trigger step (axis-aligned boxes, no real physics).
using System;
using System.Collections.Generic;

namespace UnityEngine {
public class Collider : Component {
	public bool enabled = true, isTrigger;
	internal Vector3 Center => transform.position + ((this as BoxCollider)?.center ?? Vector3.zero);
	internal Vector3 Size => (this as BoxCollider)?.size ?? Vector3.one;
}
public class BoxCollider : Collider {
	public Vector3 size = Vector3.one, center;
}
public class Rigidbody : Component {
	public void WakeUp() { }
}

public struct LayerMask {
	static Dictionary<string, int> layers = new Dictionary<string, int> { { "Default", 0 } };
	// Each name gets a stable number of its own.
	public static int NameToLayer(string layerName) {
		int n;
		if (!layers.TryGetValue(layerName, out n)) layers[layerName] = n = layers.Count + 7;
		return n;
	}
}

public static class Physics {
	// Every enabled collider on an active object that overlaps an enabled trigger: both sides get OnTriggerStay(other).
	internal static void Step() {
		var all = new List<Collider>();
		foreach (var g in Host.objects.ToArray())
			if (g.activeInHierarchy) foreach (var c in g.comps) if (c is Collider && ((Collider)c).enabled) all.Add((Collider)c);
		for (int i = 0; i < all.Count; i++)
			for (int j = i + 1; j < all.Count; j++) {
				Collider a = all[i], b = all[j];
				if (!(a.isTrigger || b.isTrigger) || a.go == b.go) continue;
				Vector3 d = a.Center - b.Center, s = (a.Size + b.Size) * 0.5f;
				if (Math.Abs(d.x) >= s.x || Math.Abs(d.y) >= s.y || Math.Abs(d.z) >= s.z) continue;
				Touch(a.go, b);
				Touch(b.go, a);
			}
	}
	static void Touch(GameObject g, Collider other) {
		foreach (var c in g.comps.ToArray()) if (c is MonoBehaviour) Host.Call((MonoBehaviour)c, "OnTriggerStay", other, true);
	}
}
}
