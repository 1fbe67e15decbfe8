using UnityEngine;

/// <summary>The objects of the Editor scene: the editor, the board and deck of The.level (level 1 of
/// the first campaign when none is set) and a camera.</summary>
internal static class EditorScene
{
	internal static void Build()
	{
		if (The.level == null)
			The.levelAbstract = The.campaigns.GetLevelByIndex(Campaign.FirstCampaign, 1, true);
		Object.Instantiate(Resources.Load(The.config.gamePrefabsPath + "GamePrefabs"));
		new GameObject("Camera").AddComponent<Camera>();
		var editor = new GameObject("Editor").AddComponent<EditorSolitaire>();
		editor.board = new GameObject("EditorBoard");
		editor.board.AddComponent<EditorBoard>();
		editor.deck = new GameObject("Deck");
	}
}
