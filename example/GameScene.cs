using UnityEngine;

/// <summary>The objects of the Game scene.</summary>
internal static class GameScene
{
	internal static void Build()
	{
	}
}
