// Stand-in for NGUI's Localization: reads the Resources/Localization table ("KEY,English,..." CSV,
// a value in quotes may hold commas) and answers in its first language; an unknown key answers
// itself.
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public static class Localization
{
	private static Dictionary<string, List<string>> table;
	private static string[] languages;

	public static string[] knownLanguages
	{
		get
		{
			Load();
			return languages;
		}
	}

	public static string Get(string key)
	{
		Load();
		List<string> values;
		if (table.TryGetValue(key, out values) && values.Count > 1 && values[1] != string.Empty)
			return values[1];
		return key;
	}

	private static void Load()
	{
		if (table != null)
			return;
		table = new Dictionary<string, List<string>>();
		TextAsset asset = Resources.Load<TextAsset>("Localization");
		string[] lines = asset != null ? asset.text.Split('\n') : new string[0];
		for (int i = 0; i < lines.Length; i++)
		{
			List<string> values = Split(lines[i].TrimEnd('\r'));
			if (i == 0)
				languages = values.GetRange(1, values.Count - 1).ToArray();
			else if (values[0] != string.Empty)
				table[values[0]] = values;
		}
		if (languages == null)
			languages = new string[0];
	}

	private static List<string> Split(string line)
	{
		var values = new List<string>();
		var value = new StringBuilder();
		bool quoted = false;
		for (int i = 0; i < line.Length; i++)
		{
			char c = line[i];
			if (c == '"' && quoted && i + 1 < line.Length && line[i + 1] == '"')
			{
				value.Append('"');
				i++;
			}
			else if (c == '"')
			{
				quoted = !quoted;
			}
			else if (c == ',' && !quoted)
			{
				values.Add(value.ToString().Replace("\\n", "\n"));
				value.Clear();
			}
			else
			{
				value.Append(c);
			}
		}
		values.Add(value.ToString().Replace("\\n", "\n"));
		return values;
	}
}
