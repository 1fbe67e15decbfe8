// Stand-in for the Unity engine: Resources.Load reads the project's Resources folder. A .json file
// is a view, the plain description of a GameObject (see Views.cs); any other file is a TextAsset.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Resources
	{
		private static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

		public static Object Load(string path)
		{
			Object asset;
			if (!loaded.TryGetValue(path, out asset))
			{
				string file = Find(path, ".json", ".txt", ".csv");
				if (file == null)
					return null;
				asset = file.EndsWith(".json") ? (Object)Views.Load(file) : Text(file);
				loaded[path] = asset;
			}
			return asset;
		}

		public static T Load<T>(string path) where T : Object
		{
			if (typeof(T) == typeof(TextAsset))
			{
				string file = Find(path, ".txt", ".csv", ".json");
				return file == null ? null : (T)(Object)Text(file);
			}
			return Load(path) as T;
		}

		private static TextAsset Text(string file)
		{
			return new TextAsset { name = Path.GetFileNameWithoutExtension(file), text = File.ReadAllText(file) };
		}

		private static string Find(string path, params string[] extensions)
		{
			foreach (string extension in extensions)
			{
				string file = Path.Combine(Engine.ResourcesPath, path + extension);
				if (File.Exists(file))
					return file;
			}
			return null;
		}

		internal static void Clear()
		{
			loaded.Clear();
		}
	}
}
