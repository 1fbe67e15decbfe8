// Stand-in for the Unity engine's player loop, the part of Unity that runs the game. Each Frame()
// advances game time by FrameTime (no real waiting) and sends, as Unity does: Start before a
// script's first Update, Update, the coroutines and Invoke calls that are due, LateUpdate, OnGUI,
// OnWillRenderObject on objects with a renderer, then destroys what Destroy marked and loads the
// level that Application.LoadLevel asked for. Awake and OnEnable are sent when a component's
// object becomes active in the scene. The host registers a builder per scene and drives input.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.Json;

namespace UnityEngine
{
	public static class Engine
	{
		private class Invocation
		{
			internal MonoBehaviour owner;
			internal string method;
			internal float at;
		}

		public static float FrameTime = 1f / 30f;
		public static string RootPath = FindRoot();
		public static string ResourcesPath = Path.Combine(RootPath, "Resources");
		public static string DataPath = Path.Combine(RootPath, "Data");
		/// <summary>Where PlayerPrefs are kept between runs; null keeps them in memory only.</summary>
		public static string PrefsPath;
		public static NetworkReachability InternetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;

		internal static readonly List<GameObject> roots = new List<GameObject>();
		internal static bool loading;
		internal static string pendingScene;
		private static int frameCount;
		private static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		private static readonly List<Coroutine> coroutines = new List<Coroutine>();
		private static readonly List<Invocation> invocations = new List<Invocation>();
		private static readonly List<Object> destroyQueue = new List<Object>();
		private static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		private static string FindRoot()
		{
			for (var dir = new DirectoryInfo(AppContext.BaseDirectory); dir != null; dir = dir.Parent)
			{
				if (File.Exists(Path.Combine(dir.FullName, "Game.csproj")))
					return dir.FullName;
			}
			return Directory.GetCurrentDirectory();
		}

		public static void RegisterScene(string name, Action build)
		{
			scenes[name] = build;
		}

		/// <summary>Loads a level at once, as the player does with the first scene.</summary>
		public static void LoadScene(string name)
		{
			pendingScene = name;
			LoadPendingScene();
		}

		/// <summary>Creates objects as a scene file would hold them: Awake and OnEnable are sent once
		/// the whole build is done, so every field is set by then.</summary>
		public static void Build(Action build)
		{
			bool wasLoading = loading;
			loading = true;
			try
			{
				build();
			}
			finally
			{
				loading = wasLoading;
			}
			if (!loading)
			{
				foreach (GameObject root in roots.ToArray())
					Activate(root);
			}
		}

		/// <summary>Clears the scene, time, coroutines and in-memory prefs; scene builders stay.</summary>
		public static void Reset()
		{
			foreach (GameObject root in roots)
				MarkDestroyed(root);
			roots.Clear();
			coroutines.Clear();
			invocations.Clear();
			destroyQueue.Clear();
			pendingScene = null;
			frameCount = 0;
			Time.time = 0f;
			PlayerPrefs.values = null;
			Resources.Clear();
			Random.generator = new System.Random(1);
			InternetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
			Application.loadedLevelName = null;
			Social.Reset();
		}

		public static void Run(float seconds)
		{
			int frames = (int)Math.Round(seconds / FrameTime);
			for (int i = 0; i < frames; i++)
				Frame();
		}

		public static void Frame()
		{
			frameCount++;
			Time.time = (float)(frameCount * (double)FrameTime);
			List<MonoBehaviour> behaviours = ActiveBehaviours();
			foreach (MonoBehaviour b in behaviours)
			{
				if (!b.started && Alive(b))
				{
					b.started = true;
					Call(b, "Start", null);
				}
			}
			foreach (MonoBehaviour b in behaviours)
			{
				if (b.started && Alive(b))
					Call(b, "Update", null);
			}
			StepInvocations();
			StepCoroutines();
			foreach (MonoBehaviour b in behaviours)
			{
				if (b.started && Alive(b))
				{
					Call(b, "LateUpdate", null);
					// OnGUI is sent once a frame, right after each script's LateUpdate and before
					// OnWillRenderObject, where Unity sends it after rendering and once for each
					// GUI event, so often several times in a frame.
					Call(b, "OnGUI", null);
				}
			}
			Render();
			// Objects marked by Destroy are removed only after OnWillRenderObject has been sent,
			// so they still get that message in the frame they are destroyed, where Unity removes
			// them after the Update loop but before rendering.
			while (destroyQueue.Count > 0)
			{
				Object[] queue = destroyQueue.ToArray();
				destroyQueue.Clear();
				foreach (Object obj in queue)
					DestroyNow(obj);
			}
			LoadPendingScene();
		}

		/// <summary>A tap on the object: OnMouseDown when it has no switched-off collider, then NGUI's
		/// OnClick; one frame passes.</summary>
		public static bool Click(GameObject go)
		{
			if (!go.activeInHierarchy)
				return false;
			var colliders = go.components.Where(c => c is Collider || c is Collider2D).ToList();
			if (colliders.Count == 0 || colliders.Any(c => c is Collider ? ((Collider)c).enabled : ((Behaviour)c).enabled))
				go.SendMessage("OnMouseDown");
			go.SendMessage("OnClick");
			Frame();
			return true;
		}

		/// <summary>Drags the mouse over the object to a position; one frame passes.</summary>
		public static void Drag(GameObject go, Vector3 position)
		{
			Input.mousePosition = position;
			go.SendMessage("OnMouseDrag");
			Frame();
		}

		/// <summary>Finds an object by name, or by a path such as "Popup/Buttons/Close"; "name#2" is
		/// the second match. Active objects come before inactive ones.</summary>
		public static GameObject Find(string spec)
		{
			int index = 1;
			int hash = spec.LastIndexOf('#');
			if (hash > 0 && int.TryParse(spec.Substring(hash + 1), out index))
				spec = spec.Substring(0, hash);
			string[] parts = spec.Split('/');
			var matches = new List<GameObject>();
			foreach (GameObject root in roots.ToArray())
				Collect(root, parts, matches);
			matches = matches.Where(m => m.activeInHierarchy).Concat(matches.Where(m => !m.activeInHierarchy)).ToList();
			return index >= 1 && index <= matches.Count ? matches[index - 1] : null;
		}

		private static void Collect(GameObject go, string[] parts, List<GameObject> matches)
		{
			if (go.name == parts[0])
			{
				Transform found = parts.Length == 1 ? go.transform : go.transform.Find(string.Join("/", parts.Skip(1)));
				if (found != null)
					matches.Add(found.gameObject);
			}
			foreach (Transform child in go.transform.children.ToArray())
				Collect(child.gameObject, parts, matches);
		}

		/// <summary>Sets a component field as the inspector does, e.g. "EditorSolitaire.brush" to
		/// "Gold"; the value is read as in a view, a bare word as a string.</summary>
		public static void SetField(GameObject go, string componentField, string value)
		{
			int dot = componentField.IndexOf('.');
			Component component = go.GetComponent(Views.ComponentType(componentField.Substring(0, dot)));
			JsonDocument document;
			try
			{
				document = JsonDocument.Parse(value);
			}
			catch (JsonException)
			{
				document = JsonDocument.Parse(JsonSerializer.Serialize(value));
			}
			using (document)
			{
				Views.SetMember(component, componentField.Substring(dot + 1), document.RootElement, go);
			}
		}

		/// <summary>The scene tree, one object a line, with its active state and what its widgets and
		/// renderers show; the children of an inactive object are left out. One object's tree starts
		/// with its position.</summary>
		public static string Describe(GameObject root = null)
		{
			var text = new StringBuilder();
			if (root != null)
				text.Append("at ").Append(root.transform.localPosition).AppendLine();
			foreach (GameObject go in root != null ? new[] { root } : roots.ToArray())
				Describe(go, string.Empty, text);
			return text.ToString();
		}

		private static void Describe(GameObject go, string indent, StringBuilder text)
		{
			text.Append(indent).Append(go.name);
			if (!go.activeSelf)
				text.Append(" (inactive)");
			foreach (Component c in go.components)
			{
				string description = c.Describe();
				if (description != null)
					text.Append(" [").Append(c.GetType().Name).Append(' ').Append(description).Append(']');
			}
			text.AppendLine();
			if (go.activeSelf)
			{
				foreach (Transform child in go.transform.children)
					Describe(child.gameObject, indent + "  ", text);
			}
		}

		internal static T FindActive<T>() where T : Component
		{
			foreach (GameObject root in roots.ToArray())
			{
				if (root.activeInHierarchy)
				{
					T found = root.GetComponentsInChildren<T>().FirstOrDefault();
					if (found != null)
						return found;
				}
			}
			return null;
		}

		private static bool Alive(MonoBehaviour b)
		{
			return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy;
		}

		private static List<MonoBehaviour> ActiveBehaviours()
		{
			var result = new List<MonoBehaviour>();
			foreach (GameObject root in roots.ToArray())
			{
				if (root.activeInHierarchy)
					result.AddRange(root.GetComponentsInChildren<MonoBehaviour>().Where(b => b.awoken && b.enabled));
			}
			return result;
		}

		private static void Render()
		{
			Camera.current = FindActive<Camera>();
			foreach (GameObject root in roots.ToArray())
			{
				if (!root.activeInHierarchy)
					continue;
				foreach (Renderer renderer in root.GetComponentsInChildren<Renderer>())
				{
					// OnWillRenderObject goes to the object once for each enabled renderer on it,
					// whether or not any camera would see it, with Camera.current set to the first
					// active camera found, where Unity sends it once for each camera that sees the
					// object.
					if (renderer.enabled && !renderer.destroyed)
						renderer.gameObject.SendMessage("OnWillRenderObject");
				}
			}
			Camera.current = null;
		}

		internal static void Activate(GameObject go)
		{
			if (!go.activeInHierarchy || go.isAsset)
				return;
			foreach (Component c in go.components.ToArray())
			{
				var b = c as MonoBehaviour;
				if (b == null || b.destroyed)
					continue;
				if (!b.awoken)
				{
					b.awoken = true;
					Call(b, "Awake", null);
					if (!go.activeInHierarchy)
						return;
				}
				if (b.enabled && !b.onEnableSent)
				{
					b.onEnableSent = true;
					Call(b, "OnEnable", null);
					if (!go.activeInHierarchy)
						return;
				}
			}
			foreach (Transform child in go.transform.children.ToArray())
				Activate(child.gameObject);
		}

		internal static void Deactivate(GameObject go)
		{
			foreach (Component c in go.components.ToArray())
			{
				var b = c as MonoBehaviour;
				if (b != null && b.onEnableSent)
				{
					b.onEnableSent = false;
					Call(b, "OnDisable", null);
				}
			}
			StopCoroutines(go);
			foreach (Transform child in go.transform.children.ToArray())
			{
				if (child.gameObject.activeSelf)
					Deactivate(child.gameObject);
			}
		}

		internal static void OnEnabledChanged(Behaviour behaviour)
		{
			var b = behaviour as MonoBehaviour;
			if (b == null || !b.awoken || !b.gameObject.activeInHierarchy)
				return;
			if (b.enabled && !b.onEnableSent)
			{
				b.onEnableSent = true;
				Call(b, "OnEnable", null);
			}
			else if (!b.enabled && b.onEnableSent)
			{
				b.onEnableSent = false;
				Call(b, "OnDisable", null);
			}
		}

		/// <summary>Calls a script's message method of that name, if it has one, with no argument or
		/// with value; an exception is logged and the loop goes on.</summary>
		internal static object Call(Component c, string name, object value)
		{
			Type type = c.GetType();
			string key = type.FullName + ":" + name;
			MethodInfo method;
			if (!methods.TryGetValue(key, out method))
			{
				for (Type t = type; t != null && method == null; t = t.BaseType)
				{
					method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= 1);
				}
				methods[key] = method;
			}
			if (method == null)
				return null;
			try
			{
				return method.Invoke(c, method.GetParameters().Length == 0 ? null : new[] { value });
			}
			catch (TargetInvocationException e)
			{
				Debug.LogError(e.InnerException);
				return null;
			}
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine == null)
				return null;
			if (!owner.gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
				return null;
			}
			var coroutine = new Coroutine { owner = owner, routine = routine };
			Step(coroutine);
			if (!coroutine.done)
				coroutines.Add(coroutine);
			return coroutine;
		}

		private static void Step(Coroutine c)
		{
			bool moved;
			try
			{
				moved = c.routine.MoveNext();
			}
			catch (Exception e)
			{
				Debug.LogError(e);
				moved = false;
			}
			if (!moved)
			{
				c.done = true;
				return;
			}
			c.yieldFrame = frameCount;
			c.waitingFor = c.routine.Current;
			var wait = c.waitingFor as WaitForSeconds;
			if (wait != null)
				c.resumeAt = Time.time + wait.seconds;
			var nested = c.waitingFor as IEnumerator;
			if (nested != null)
				c.waitingFor = StartCoroutine(c.owner, nested);
		}

		private static bool Ready(Coroutine c)
		{
			if (c.yieldFrame >= frameCount)
				return false;
			if (c.waitingFor is WaitForSeconds)
				return Time.time >= c.resumeAt - 0.0001f;
			if (c.waitingFor is Coroutine)
				return ((Coroutine)c.waitingFor).done;
			return true;
		}

		private static void StepCoroutines()
		{
			foreach (Coroutine c in coroutines.ToArray())
			{
				if (!c.done && Ready(c))
					Step(c);
			}
			coroutines.RemoveAll(c => c.done);
		}

		internal static void StopCoroutines(MonoBehaviour owner)
		{
			foreach (Coroutine c in coroutines.Where(c => c.owner == owner))
				c.done = true;
		}

		private static void StopCoroutines(GameObject go)
		{
			foreach (Coroutine c in coroutines.Where(c => ReferenceEquals(c.owner.gameObject, go)))
				c.done = true;
		}

		internal static void Invoke(MonoBehaviour owner, string method, float time)
		{
			invocations.Add(new Invocation { owner = owner, method = method, at = Time.time + time });
		}

		private static void StepInvocations()
		{
			foreach (Invocation invocation in invocations.ToArray())
			{
				if (Time.time < invocation.at - 0.0001f)
					continue;
				invocations.Remove(invocation);
				if (!invocation.owner.destroyed)
					Call(invocation.owner, invocation.method, null);
			}
		}

		internal static void Destroy(Object obj)
		{
			if (obj != null && !destroyQueue.Contains(obj))
				destroyQueue.Add(obj);
		}

		internal static void DestroyNow(Object obj)
		{
			if (obj == null)
				return;
			var go = obj as GameObject;
			var component = obj as Component;
			if (go != null)
			{
				if (go.activeInHierarchy)
					Deactivate(go);
				SendDestroy(go);
				Transform parent = go.transform.parent;
				if (parent != null)
					parent.children.Remove(go.transform);
				else
					roots.Remove(go);
				MarkDestroyed(go);
			}
			else if (component != null && !(component is Transform))
			{
				var b = component as MonoBehaviour;
				if (b != null)
				{
					if (b.onEnableSent)
						Call(b, "OnDisable", null);
					if (b.awoken)
						Call(b, "OnDestroy", null);
					StopCoroutines(b);
				}
				component.gameObject.components.Remove(component);
				component.destroyed = true;
			}
			else if (component == null)
			{
				obj.destroyed = true;
			}
		}

		private static void SendDestroy(GameObject go)
		{
			foreach (Component c in go.components.ToArray())
			{
				var b = c as MonoBehaviour;
				if (b != null && b.awoken)
				{
					Call(b, "OnDestroy", null);
					StopCoroutines(b);
				}
			}
			foreach (Transform child in go.transform.children.ToArray())
				SendDestroy(child.gameObject);
		}

		private static void MarkDestroyed(GameObject go)
		{
			go.destroyed = true;
			foreach (Component c in go.components)
				c.destroyed = true;
			foreach (Transform child in go.transform.children)
				MarkDestroyed(child.gameObject);
		}

		private static void LoadPendingScene()
		{
			if (pendingScene == null)
				return;
			string name = pendingScene;
			pendingScene = null;
			Action build;
			if (!scenes.TryGetValue(name, out build))
			{
				Debug.LogError("Level '" + name + "' couldn't be loaded because it has not been added to the build settings.");
				return;
			}
			foreach (GameObject root in roots.ToArray())
			{
				if (!root.dontDestroyOnLoad)
					DestroyNow(root);
			}
			Application.loadedLevelName = name;
			Build(build);
		}

		/// <summary>Copies an object tree as Instantiate does: public and [SerializeField] fields are
		/// copied, and references into the copied tree point at the copies.</summary>
		internal static GameObject Clone(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject clone = CloneTree(source, parent, parent != null && parent.gameObject.isAsset, map);
			foreach (var pair in map.ToArray())
			{
				if (pair.Key is Component && !(pair.Key is Transform))
					CopyFields(pair.Key, pair.Value, map);
			}
			if (!loading)
				Activate(clone);
			return clone;
		}

		private static GameObject CloneTree(GameObject source, Transform parent, bool asset, Dictionary<Object, Object> map)
		{
			// Every copy keeps its source's name, where Unity's Instantiate names the copied root
			// after the source with "(Clone)" added.
			var clone = new GameObject(source.name, asset, parent);
			clone.activeSelfValue = source.activeSelfValue;
			clone.transform.localPosition = source.transform.localPosition;
			clone.transform.localRotation = source.transform.localRotation;
			clone.transform.localScale = source.transform.localScale;
			map[source] = clone;
			map[source.transform] = clone.transform;
			foreach (Component c in source.components)
			{
				if (!(c is Transform))
					map[c] = clone.GetComponent(c.GetType()) ?? clone.AddComponentRaw(c.GetType());
			}
			foreach (Transform child in source.transform.children)
				CloneTree(child.gameObject, clone.transform, asset, map);
			return clone;
		}

		private static void CopyFields(object source, object target, Dictionary<Object, Object> map)
		{
			for (Type t = source.GetType(); t != null; t = t.BaseType)
			{
				foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					// Readonly fields that pass this test are copied too, where Unity's
					// serialization, which Instantiate uses, leaves readonly fields out.
					if ((field.IsPublic || field.IsDefined(typeof(SerializeField))) && Copyable(field.FieldType))
						field.SetValue(target, CopyValue(field.GetValue(source), map));
				}
			}
		}

		private static bool Copyable(Type t)
		{
			if (t.IsArray)
				return Copyable(t.GetElementType());
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
				return Copyable(t.GetGenericArguments()[0]);
			return t.IsValueType || t == typeof(string) || typeof(Object).IsAssignableFrom(t) || t.IsDefined(typeof(SerializableAttribute), false);
		}

		private static object CopyValue(object value, Dictionary<Object, Object> map)
		{
			var obj = value as Object;
			if (obj != null)
			{
				Object mapped;
				return map.TryGetValue(obj, out mapped) ? mapped : obj;
			}
			var array = value as Array;
			if (array != null)
			{
				Array copy = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
				for (int i = 0; i < array.Length; i++)
					copy.SetValue(CopyValue(array.GetValue(i), map), i);
				return copy;
			}
			var list = value as IList;
			if (list != null)
			{
				var copy = (IList)Activator.CreateInstance(value.GetType());
				foreach (object item in list)
					copy.Add(CopyValue(item, map));
				return copy;
			}
			if (value == null || value is string || value.GetType().IsValueType)
				return value;
			object result = Activator.CreateInstance(value.GetType(), true);
			CopyFields(value, result, map);
			return result;
		}
	}
}
