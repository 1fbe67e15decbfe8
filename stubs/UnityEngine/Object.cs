// Stand-in for the Unity engine: UnityEngine.Object, the base of every engine object. A destroyed
// object compares equal to null and converts to false, as in Unity.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Base engine object: a destroyed flag makes it compare equal to null, and Instantiate copies
	/// the whole GameObject owning the original.
	/// </summary>
	public class Object
	{
		private string objectName = string.Empty;
		internal bool destroyed;

		public virtual string name
		{
			get { return objectName; }
			set { objectName = value; }
		}

		private static bool IsNull(Object o)
		{
			return ReferenceEquals(o, null) || o.destroyed;
		}

		public static implicit operator bool(Object exists)
		{
			return !IsNull(exists);
		}

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = IsNull(a), bNull = IsNull(b);
			if (aNull || bNull)
				return aNull && bNull;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			return ReferenceEquals(this, other);
		}

		public override int GetHashCode()
		{
			return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
		}

		public override string ToString()
		{
			return name + " (" + GetType().Name + ")";
		}

		public static void Destroy(Object obj)
		{
			Engine.Destroy(obj);
		}

		public static void DestroyImmediate(Object obj)
		{
			Engine.DestroyNow(obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			// Unlike Unity, which honours this only for root objects, the stub marks the root of
			// whatever tree holds the target.
			GameObject go = target as GameObject ?? (target as Component).gameObject;
			go.transform.root.gameObject.dontDestroyOnLoad = true;
		}

		public static Object Instantiate(Object original)
		{
			return Instantiate(original, null);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Object clone = Instantiate(original, null);
			Transform t = clone is GameObject ? ((GameObject)clone).transform : ((Component)clone).transform;
			t.position = position;
			t.rotation = rotation;
			return clone;
		}

		internal static Object Instantiate(Object original, Transform parent)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			var map = new Dictionary<Object, Object>();
			GameObject clone = Engine.Clone(source, parent, map);
			return map[original];
		}
	}
}
