using System;
using Boomlagoon.JSON;

public class CampaignProgress
{
	public DictionaryFixed<int, LevelProgress> levelProgress = new DictionaryFixed<int, LevelProgress>();
	public int maxUnlockedLevelIndex;

	public static CampaignProgress DeserializeJson(JsonObject json)
	{
		throw new NotImplementedException();
	}

	public bool IsLevelUnlocked(int levelIndex)
	{
		throw new NotImplementedException();
	}

	public void UnlockLevel(int levelIndex)
	{
		throw new NotImplementedException();
	}
}
