using UnityEngine;

/// <summary>The objects of the Menu scene.</summary>
internal static class MenuScene
{
	internal static void Build()
	{
	}
}
