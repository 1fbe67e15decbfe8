using UnityEngine;

/// <summary>The objects of the WorldMap scene.</summary>
internal static class WorldMapScene
{
	internal static void Build()
	{
	}
}
