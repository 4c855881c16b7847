// Stand-in for the Unity engine: renderers, materials, textures, camera, animation, audio clip, particles (nothing is drawn or played).
using System.Collections.Generic;

namespace UnityEngine {
public class Renderer : Component {
	public bool enabled = true;
	public Material[] sharedMaterials = new Material[0];
	// the renderer's own instances: a material given to it is copied on the first get
	public Material[] materials {
		get {
			for (int i = 0; i < sharedMaterials.Length; i++)
				if (sharedMaterials[i] != null && sharedMaterials[i].owner != this) { sharedMaterials[i] = new Material(sharedMaterials[i]); sharedMaterials[i].owner = this; }
			return sharedMaterials;
		}
		set { sharedMaterials = (Material[])value.Clone(); }
	}
	public Material material {
		get => materials.Length > 0 ? materials[0] : null;
		set { if (sharedMaterials.Length == 0) sharedMaterials = new Material[1]; sharedMaterials[0] = value; }
	}
}
public class MeshRenderer : Renderer { }

public class Material : Object {
	Dictionary<string, object> props = new Dictionary<string, object>();
	internal Renderer owner;
	public Material() { }
	public Material(Material source) { nm = source.nm; props = new Dictionary<string, object>(source.props); }
	public Color color { get => GetColor("_Color"); set => SetColor("_Color", value); }
	public void SetColor(string propertyName, Color color) { props[propertyName] = color; }
	public Color GetColor(string propertyName) { object c; return props.TryGetValue(propertyName, out c) ? (Color)c : Color.white; }
	public void SetTexture(string propertyName, Texture texture) { props[propertyName] = texture; }
}

public class Texture : Object {
	public int width, height;
}
public class Texture2D : Texture {
	internal Texture2D() { }
	public Texture2D(int width, int height) { this.width = width; this.height = height; }
}

public static class RenderSettings {
	public static Color ambientLight = new Color(0.2f, 0.2f, 0.2f, 1);
}

public class ParticleEmitter : Component {
	public bool emit = true;
}
public class Animation : Behaviour { }
public class AudioClip : Object { }

public class Camera : Behaviour {
	// The first enabled camera tagged "MainCamera" on an active object.
	public static Camera main {
		get {
			foreach (Camera c in FindObjectsOfType(typeof(Camera))) if (c.en && c.go.tag == "MainCamera") return c;
			return null;
		}
	}
}
}
