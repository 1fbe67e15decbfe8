// Stand-in for the Unity engine: GameObject, a named holder of components placed in the scene tree.
// Objects built from Resources views are assets: they are never awake and never updated.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelfValue = true;
		internal bool isAsset;
		internal bool dontDestroyOnLoad;
		private readonly Transform transformComponent;

		public GameObject(string name) : this(name, false, null)
		{
		}

		internal GameObject(string name, bool asset, Transform parent)
		{
			this.name = name;
			isAsset = asset;
			transformComponent = (Transform)AddComponentRaw(typeof(Transform));
			if (parent != null)
				transformComponent.SetParentRaw(parent);
			else if (!asset)
				Engine.roots.Add(this);
		}

		public Transform transform
		{
			get { return transformComponent; }
		}

		public GameObject gameObject
		{
			get { return this; }
		}

		public bool activeSelf
		{
			get { return activeSelfValue; }
		}

		public bool activeInHierarchy
		{
			get
			{
				if (!activeSelfValue || destroyed)
					return false;
				Transform parent = transformComponent.parent;
				return parent == null ? !isAsset : parent.gameObject.activeInHierarchy;
			}
		}

		public void SetActive(bool value)
		{
			if (activeSelfValue == value)
				return;
			bool wasActive = activeInHierarchy;
			activeSelfValue = value;
			if (wasActive && !value)
				Engine.Deactivate(this);
			else if (!wasActive && activeInHierarchy)
				Engine.Activate(this);
		}

		internal Component AddComponentRaw(Type type)
		{
			foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
			{
				if (GetComponent(required.type) == null)
					AddComponentRaw(required.type);
			}
			var component = (Component)Activator.CreateInstance(type, true);
			component.owner = this;
			components.Add(component);
			return component;
		}

		public Component AddComponent(Type type)
		{
			Component component = AddComponentRaw(type);
			if (activeInHierarchy && !Engine.loading)
				Engine.Activate(this);
			return component;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component GetComponent(Type type)
		{
			return components.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destroyed);
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault(c => !(c as Object).destroyed);
		}

		public T GetComponentInChildren<T>()
		{
			return GetComponentsInChildren<T>().FirstOrDefault();
		}

		public T[] GetComponentsInChildren<T>()
		{
			var result = new List<T>();
			Collect(this, result);
			return result.ToArray();
		}

		private static void Collect<T>(GameObject go, List<T> result)
		{
			if (!go.activeSelfValue || go.destroyed)
				return;
			result.AddRange(go.components.OfType<T>().Where(c => !(c as Object).destroyed));
			foreach (Transform child in go.transform.children.ToArray())
				Collect(child.gameObject, result);
		}

		/// <summary>
		/// A message with no receiver passes silently in this stub, where Unity's SendMessage by
		/// default logs an error when no component of the object has that method.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component c in components.ToArray())
			{
				if (c is MonoBehaviour && !c.destroyed)
					Engine.Call(c, methodName, value);
			}
		}
	}
}
