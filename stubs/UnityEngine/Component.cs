// Stand-in for the Unity engine: Component, Behaviour and MonoBehaviour, the scripts' base classes.
// The engine loop (Engine.cs) sends them Awake, OnEnable, Start, Update and the other messages.
using System.Collections;

namespace UnityEngine
{
	public class Component : Object
	{
		internal GameObject owner;

		public GameObject gameObject
		{
			get { return owner; }
		}

		public Transform transform
		{
			get { return owner.transform; }
		}

		public override string name
		{
			get { return owner.name; }
			set { owner.name = value; }
		}

		public T GetComponent<T>()
		{
			return owner.GetComponent<T>();
		}

		public T GetComponentInChildren<T>()
		{
			return owner.GetComponentInChildren<T>();
		}

		public T[] GetComponentsInChildren<T>()
		{
			return owner.GetComponentsInChildren<T>();
		}

		/// <summary>What the host's show command prints for this component, or null.</summary>
		internal virtual string Describe()
		{
			return null;
		}
	}

	public class Behaviour : Component
	{
		[SerializeField] private bool enabledValue = true;

		public bool enabled
		{
			get { return enabledValue; }
			set
			{
				if (enabledValue == value)
					return;
				enabledValue = value;
				Engine.OnEnabledChanged(this);
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;
		internal bool onEnableSent;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return Engine.StartCoroutine(this, routine);
		}

		public Coroutine StartCoroutine(string methodName)
		{
			return Engine.StartCoroutine(this, (IEnumerator)Engine.Call(this, methodName, null));
		}

		public void Invoke(string methodName, float time)
		{
			Engine.Invoke(this, methodName, time);
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}
}
