// Stand-in for the Unity engine: Component and Behaviour.
using System;

namespace UnityEngine {
public class Component : Object {
	internal GameObject go;
	/// <summary>
	/// A destroyed component still hands back its object here, where Unity throws a
	/// MissingReferenceException.
	/// </summary>
	public GameObject gameObject => go;
	public Transform transform => go.t;
	public string tag { get => go.tag; set => go.tag = value; }
	public bool CompareTag(string tag) => go.tag == tag;

	public Component GetComponent(Type type) => go.GetComponent(type);
	public T GetComponent<T>() => go.GetComponent<T>();
	public T[] GetComponents<T>() => go.GetComponents<T>();
	public T GetComponentInChildren<T>() => go.GetComponentInChildren<T>();
	public T[] GetComponentsInChildren<T>(bool includeInactive = false) => go.GetComponentsInChildren<T>(includeInactive);

	// Unity 4's shortcut properties.
	public Renderer renderer => go.GetComponent<Renderer>();
	public Collider collider => go.GetComponent<Collider>();
	public Rigidbody rigidbody => go.GetComponent<Rigidbody>();
	public ParticleEmitter particleEmitter => go.GetComponent<ParticleEmitter>();

	public void SendMessage(string methodName) => go.SendMessage(methodName);
	public void SendMessage(string methodName, object value) => go.SendMessage(methodName, value);
	public void SendMessage(string methodName, SendMessageOptions options) => go.SendMessage(methodName, options);
	public void SendMessage(string methodName, object value, SendMessageOptions options) => go.SendMessage(methodName, value, options);
}

public class Behaviour : Component {
	internal bool en = true;
	// Switching a MonoBehaviour on or off sends OnEnable/OnDisable when its object is active.
	public bool enabled {
		get => en;
		set {
			if (en == value) return;
			en = value;
			var b = this as MonoBehaviour;
			if (b == null || !b.awoken || !go.activeInHierarchy) return;
			if (value && !b.on) { b.on = true; Host.Call(b, "OnEnable"); }
			else if (!value && b.on) { b.on = false; Host.Call(b, "OnDisable"); }
		}
	}
}
}
