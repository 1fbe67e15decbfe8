using UnityEngine;

/// <summary>
/// Opens the game's scenes through the engine's level loading; a load takes place at the end of the
/// frame.
/// </summary>
public class ScenesLogic
{
	public bool IsSceneLoaded(Scenes scene)
	{
		return Application.loadedLevelName == scene.ToString();
	}

	public void LoadMenu()
	{
		Load(Scenes.Menu);
	}

	public void LoadWorldMap()
	{
		Load(Scenes.WorldMap);
	}

	public void LoadGame(LevelConfigAbstract level)
	{
		The.levelAbstract = level;
		The.gameKind = GameKind.Campaign;
		Load(Scenes.Game);
	}

	/// <summary>
	/// Opens the first level, in level number order, that is not completed; the world map when every
	/// level is.
	/// </summary>
	public void LoadIncompletedLevel()
	{
		int total = 0;
		foreach (var pair in The.config.levelCountDict)
		{
			total += pair.Value;
		}
		for (int number = 1; number <= total; number++)
		{
			CampaignLevelIndex index = CampaignLevelIndex.GetCampaignLevelIndex(number);
			LevelConfigAbstract level = The.campaigns.GetLevelByIndex(index.campaign, index.levelIndex, true);
			if (level != null && !ProgressLogic.IsLevelCompleted(level))
			{
				LoadGame(level);
				return;
			}
		}
		LoadWorldMap();
	}

	private void Load(Scenes scene)
	{
		Debug.Log("Loading scene " + scene);
		Application.LoadLevel(scene.ToString());
	}
}
