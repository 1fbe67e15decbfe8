// Stand-in for the Unity engine: Transform, an object's place in the scene tree. Positions add up
// along the parents; rotation and scale do not carry over to children.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Scene-tree node whose reparenting updates the engine's list of roots and the object's active
	/// state.
	/// </summary>
	public class Transform : Component, IEnumerable
	{
		internal readonly List<Transform> children = new List<Transform>();
		private Transform parentTransform;
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		public Quaternion localRotation = Quaternion.identity;

		public Transform parent
		{
			get { return parentTransform; }
			set { SetParent(value); }
		}

		public Transform root
		{
			get { return parentTransform == null ? this : parentTransform.root; }
		}

		public int childCount
		{
			get { return children.Count; }
		}

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public Quaternion rotation
		{
			get { return localRotation; }
			set { localRotation = value; }
		}

		/// <summary>
		/// Unlike Unity, whose SetParent keeps the world position, this keeps localPosition, so the
		/// world position moves with the new parent.
		/// </summary>
		public void SetParent(Transform newParent)
		{
			bool wasActive = gameObject.activeInHierarchy;
			SetParentRaw(newParent);
			if (!wasActive && gameObject.activeInHierarchy && !Engine.loading)
				Engine.Activate(gameObject);
			else if (wasActive && !gameObject.activeInHierarchy)
				Engine.Deactivate(gameObject);
		}

		internal void SetParentRaw(Transform newParent)
		{
			if (parentTransform != null)
				parentTransform.children.Remove(this);
			else
				Engine.roots.Remove(gameObject);
			parentTransform = newParent;
			if (newParent != null)
				newParent.children.Add(this);
			else if (!gameObject.isAsset)
				Engine.roots.Add(gameObject);
		}

		/// <summary>Finds a descendant by a path of child names separated by '/'.</summary>
		public Transform Find(string n)
		{
			Transform current = this;
			foreach (string part in n.Split('/'))
			{
				current = current.children.Find(c => c.name == part);
				if (current == null)
					return null;
			}
			return current;
		}

		public Transform FindChild(string n)
		{
			return Find(n);
		}

		public IEnumerator GetEnumerator()
		{
			return children.ToArray().GetEnumerator();
		}
	}
}
