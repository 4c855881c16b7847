using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

// The battle's GUI panels as the scene holds them (under the GUIManager); which texts show.
public static class Panels {
	public static GameObject Child(GameObject parent)
	{
		GameObject go = new GameObject("Part");
		go.transform.parent = parent.transform;
		return go;
	}

	public static T Part<T>(GameObject parent) where T : Component
	{
		return Child(parent).AddComponent<T>();
	}

	// the panel at its GUINames number, closed from the start, with a part for each button field
	public static T Panel<T>(GUIManager gm, int name) where T : Component
	{
		GameObject panel = gm.panels[name] = Child(gm.gameObject);
		panel.SetActive(false);
		foreach(FieldInfo f in typeof(T).GetFields())
			if(typeof(Component).IsAssignableFrom(f.FieldType))
				Child(panel).AddComponent(f.FieldType);
		return panel.AddComponent<T>();
	}

	// fills the unset fields under root as the inspector does: the part of that type, a new
	// image, texts new texts
	public static void Wire(GameObject root, int texts)
	{
		Component[] parts = root.GetComponentsInChildren<Component>(true);
		foreach(Component c in parts)
			foreach(FieldInfo f in c.GetType().GetFields())
				if(f.IsStatic || f.GetValue(c) != null)
					continue;
				else if(f.FieldType == typeof(GameObject))
					f.SetValue(c, Child(c.gameObject));
				else if(f.FieldType == typeof(SpriteText[]))
					f.SetValue(c, Texts(c.gameObject, texts));
				else
					f.SetValue(c, Array.Find(parts, f.FieldType.IsInstanceOfType));
	}

	static SpriteText[] Texts(GameObject panel, int count)
	{
		SpriteText[] texts = new SpriteText[count];
		for(int i=0 ; i<count ; i++)
			texts[i] = Part<SpriteText>(panel);
		return texts;
	}

	// indexes of the shown texts, e.g. "0,1,3"
	public static string Shown(SpriteText[] texts)
	{
		List<int> shown = new List<int>();
		for(int i=0 ; i<texts.Length ; i++)
			if(texts[i].gameObject.activeSelf)
				shown.Add(i);
		return string.Join(",", shown);
	}
}
