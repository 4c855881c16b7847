// Stand-in for the Unity engine: Transform (hierarchy; world position = parent's world position + local position).
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
public class Transform : Component, IEnumerable {
	internal Transform p;
	internal List<Transform> kids = new List<Transform>();
	public Vector3 localPosition;
	public Quaternion localRotation = Quaternion.identity;
	public Vector3 localScale = Vector3.one;

	public Vector3 position {
		get => p == null ? localPosition : p.position + localPosition;
		set => localPosition = p == null ? value : value - p.position;
	}
	public Quaternion rotation { get => localRotation; set => localRotation = value; } // parents' rotations are not composed

	// Keeps the world pose; moving under an (in)active parent sends OnEnable/OnDisable.
	public Transform parent { get => p; set => SetParent(value); }
	public void SetParent(Transform parent) {
		bool was = go.activeInHierarchy;
		Vector3 wp = position;
		if (p != null) p.kids.Remove(this);
		p = parent;
		if (p != null) p.kids.Add(this);
		position = wp;
		if (!go.scene) return;
		if (!was && go.activeInHierarchy) Host.Activate(go);
		else if (was && !go.activeInHierarchy) Host.Deactivate(go);
	}
	public int childCount => kids.Count;
	public Transform GetChild(int index) => kids[index];
	// A direct child by name (a path "a/b" walks down), inactive ones included.
	public Transform Find(string name) {
		Transform t = this;
		foreach (var n in name.Split('/')) if ((t = t.kids.Find(k => k.name == n)) == null) break;
		return t;
	}
	public Transform FindChild(string name) => Find(name);
	public IEnumerator GetEnumerator() => kids.ToArray().GetEnumerator();
}
}
