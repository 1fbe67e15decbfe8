using UnityEngine;

/// <summary>The objects of the Editor scene.</summary>
internal static class EditorScene
{
	internal static void Build()
	{
	}
}
