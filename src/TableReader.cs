using UnityEngine;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

/// <summary>
/// Reads an XML table from Resources: each row element under the root is one T, its attributes
/// filling T's public fields of the same name (int, float, string, bool; int[] comma-separated).
/// </summary>
public static class TableReader {
	public static List<T> Read<T>(string resourcePath) where T : new()
	{
		TextAsset asset = Resources.Load(resourcePath) as TextAsset;
		XmlDocument doc = new XmlDocument();
		doc.LoadXml(asset.text);

		List<T> rows = new List<T>();
		foreach(XmlNode node in doc.DocumentElement.ChildNodes)
		{
			if(node.NodeType != XmlNodeType.Element)
				continue;
			T row = new T();
			foreach(XmlAttribute att in node.Attributes)
			{
				System.Reflection.FieldInfo field = typeof(T).GetField(att.Name);
				field.SetValue(row, Parse(field.FieldType, att.Value));
			}
			rows.Add(row);
		}
		return rows;
	}

	static object Parse(Type type, string text)
	{
		if(type == typeof(string))
			return text;
		if(type == typeof(int[]))
			return text.Length == 0 ? new int[0] : Array.ConvertAll(text.Split(','), int.Parse);
		return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
	}
}
