// Stand-in for the Unity engine's prefab and scene data: a view is a plain JSON description of a
// GameObject, e.g. {"name": "Popup", "active": true, "position": [0, 1, 0],
// "components": {"UIPanel": {}, "SmallItemPopup": {"PopupName": "Header/Name"}}, "children": [...]}.
// A field's JSON value is read by the field's type: numbers, strings, enum names, [x, y, z]
// vectors and [r, g, b, a] colours, arrays and lists, nested objects for plain classes. A field
// that holds a GameObject or component takes a child path below the object ("." for the object
// itself), created with that component when missing; "@Path" loads another view from Resources,
// and a JSON object is an inline prefab. A sprite, texture or sound takes a name and gets a blank
// placeholder asset of that name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
	internal static class Views
	{
		private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
		private static readonly JsonDocumentOptions options = new JsonDocumentOptions { AllowTrailingCommas = true, CommentHandling = JsonCommentHandling.Skip };
		private static Dictionary<string, Type> componentTypes;
		private static readonly Dictionary<string, Object> placeholders = new Dictionary<string, Object>();

		internal static GameObject Load(string file)
		{
			using (JsonDocument document = JsonDocument.Parse(File.ReadAllText(file), options))
			{
				return Build(document.RootElement, Path.GetFileNameWithoutExtension(file), null, true);
			}
		}

		internal static GameObject Build(JsonElement spec, string defaultName, Transform parent, bool asset)
		{
			var pending = new List<KeyValuePair<Component, JsonElement>>();
			GameObject go = BuildTree(spec, defaultName, parent, asset, pending);
			foreach (var item in pending)
				AssignFields(item.Key, item.Value, item.Key.gameObject);
			return go;
		}

		private static GameObject BuildTree(JsonElement spec, string defaultName, Transform parent, bool asset, List<KeyValuePair<Component, JsonElement>> pending)
		{
			JsonElement value;
			var go = new GameObject(spec.TryGetProperty("name", out value) ? value.GetString() : defaultName, asset, parent);
			if (spec.TryGetProperty("active", out value))
				go.activeSelfValue = value.GetBoolean();
			if (spec.TryGetProperty("position", out value))
				go.transform.localPosition = (Vector3)Convert(value, typeof(Vector3), go);
			if (spec.TryGetProperty("components", out value))
			{
				foreach (JsonProperty component in value.EnumerateObject())
				{
					Type type = ComponentType(component.Name);
					Component c = go.GetComponent(type) ?? go.AddComponentRaw(type);
					pending.Add(new KeyValuePair<Component, JsonElement>(c, component.Value));
				}
			}
			if (spec.TryGetProperty("children", out value))
			{
				foreach (JsonElement child in value.EnumerateArray())
					BuildTree(child, "GameObject", go.transform, asset, pending);
			}
			return go;
		}

		internal static Type ComponentType(string name)
		{
			if (componentTypes == null)
			{
				componentTypes = new Dictionary<string, Type>();
				foreach (Type t in typeof(Object).Assembly.GetTypes().Where(t => typeof(Component).IsAssignableFrom(t)))
				{
					if (!componentTypes.ContainsKey(t.Name) || t.Namespace == null)
						componentTypes[t.Name] = t;
				}
			}
			Type type;
			if (!componentTypes.TryGetValue(name, out type))
				throw new ArgumentException("Unknown component " + name);
			return type;
		}

		private static void AssignFields(object target, JsonElement fields, GameObject owner)
		{
			foreach (JsonProperty field in fields.EnumerateObject())
				SetMember(target, field.Name, field.Value, owner);
		}

		internal static void SetMember(object target, string name, JsonElement value, GameObject owner)
		{
			for (Type t = target.GetType(); t != null; t = t.BaseType)
			{
				FieldInfo field = t.GetField(name, Members);
				if (field != null)
				{
					field.SetValue(target, Convert(value, field.FieldType, owner));
					return;
				}
				PropertyInfo property = t.GetProperty(name, Members);
				if (property != null && property.CanWrite)
				{
					property.SetValue(target, Convert(value, property.PropertyType, owner));
					return;
				}
			}
			throw new ArgumentException("No field " + name + " on " + target.GetType().Name);
		}

		internal static object Convert(JsonElement v, Type t, GameObject owner)
		{
			if (v.ValueKind == JsonValueKind.Null)
				return t.IsValueType ? Activator.CreateInstance(t) : null;
			if (t == typeof(string))
				return v.ValueKind == JsonValueKind.String ? v.GetString() : v.GetRawText();
			if (t.IsEnum)
				return v.ValueKind == JsonValueKind.String ? Enum.Parse(t, v.GetString()) : Enum.ToObject(t, v.GetInt64());
			if (t == typeof(bool))
				return v.GetBoolean();
			if (t == typeof(long))
				return v.GetInt64();
			if (t.IsPrimitive)
				return System.Convert.ChangeType(v.GetDouble(), t);
			if (t == typeof(Vector3) || t == typeof(Vector2) || t == typeof(Color))
			{
				float[] n = v.EnumerateArray().Select(e => (float)e.GetDouble()).ToArray();
				if (t == typeof(Color))
					return new Color(n[0], n[1], n[2], n.Length > 3 ? n[3] : 1f);
				if (t == typeof(Vector2))
					return new Vector2(n[0], n[1]);
				return new Vector3(n[0], n[1], n.Length > 2 ? n[2] : 0f);
			}
			if (t == typeof(GameObject))
				return Reference(v, owner);
			if (typeof(Component).IsAssignableFrom(t))
			{
				GameObject go = v.ValueKind == JsonValueKind.String && v.GetString() == "." ? owner : Reference(v, owner);
				return go.GetComponent(t) ?? (t.IsAbstract ? null : go.AddComponentRaw(t));
			}
			if (typeof(Object).IsAssignableFrom(t))
				return Placeholder(t, v.GetString());
			if (t.IsArray)
			{
				object[] items = v.EnumerateArray().Select(e => Convert(e, t.GetElementType(), owner)).ToArray();
				Array array = Array.CreateInstance(t.GetElementType(), items.Length);
				Array.Copy(items, array, items.Length);
				return array;
			}
			object result = Activator.CreateInstance(t, true);
			Type dictionary = GenericBase(t, typeof(Dictionary<,>));
			if (dictionary != null)
			{
				Type[] args = dictionary.GetGenericArguments();
				foreach (JsonProperty item in v.EnumerateObject())
				{
					object key = args[0].IsEnum ? Enum.Parse(args[0], item.Name) : System.Convert.ChangeType(item.Name, args[0]);
					((IDictionary)result).Add(key, Convert(item.Value, args[1], owner));
				}
			}
			else if (GenericBase(t, typeof(List<>)) != null)
			{
				foreach (JsonElement item in v.EnumerateArray())
					((IList)result).Add(Convert(item, GenericBase(t, typeof(List<>)).GetGenericArguments()[0], owner));
			}
			else
			{
				AssignFields(result, v, owner);
			}
			return result;
		}

		private static Type GenericBase(Type t, Type definition)
		{
			for (; t != null; t = t.BaseType)
			{
				if (t.IsGenericType && t.GetGenericTypeDefinition() == definition)
					return t;
			}
			return null;
		}

		private static GameObject Reference(JsonElement v, GameObject owner)
		{
			if (v.ValueKind == JsonValueKind.Object)
				return Build(v, "Prefab", null, true);
			string path = v.GetString();
			if (path.StartsWith("@"))
			{
				var prefab = Resources.Load(path.Substring(1)) as GameObject;
				if (prefab == null)
					throw new ArgumentException("No view " + path.Substring(1));
				return prefab;
			}
			Transform current = owner.transform;
			foreach (string part in path.Split('/'))
			{
				Transform next = current.children.Find(c => c.name == part);
				current = next ?? new GameObject(part, owner.isAsset, current).transform;
			}
			return current.gameObject;
		}

		private static Object Placeholder(Type t, string name)
		{
			Object asset;
			string key = t.Name + "/" + name;
			if (!placeholders.TryGetValue(key, out asset))
			{
				asset = t == typeof(Texture2D) ? new Texture2D(0, 0) : (Object)Activator.CreateInstance(t, true);
				asset.name = name;
				placeholders[key] = asset;
			}
			return asset;
		}
	}
}
