// Stand-in for the Unity engine: the attributes the scripts carry. SerializeField marks a private
// field that Instantiate copies, as Unity's serializer does.
using System;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Method)]
	public sealed class ContextMenu : Attribute
	{
		public ContextMenu(string itemName)
		{
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ExecuteInEditMode : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		internal readonly Type type;

		public RequireComponent(Type requiredComponent)
		{
			type = requiredComponent;
		}
	}
}

namespace UnityEngine.Serialization
{
	[AttributeUsage(AttributeTargets.Field)]
	public class FormerlySerializedAsAttribute : Attribute
	{
		public FormerlySerializedAsAttribute(string oldName)
		{
		}
	}
}
