using System;
using System.Collections.Generic;

public static class ProgressLogic
{
	public static UnlockState GetCampaignUnlockState(Campaign campaign)
	{
		throw new NotImplementedException();
	}

	public static UnlockState GetLevelUnlockState(LevelConfigAbstract level)
	{
		throw new NotImplementedException();
	}

	public static CampaignLevelIndex GetMaxUnlockedLevelAndCampaign()
	{
		throw new NotImplementedException();
	}

	public static LevelProgress GetLevelProgress(Campaign campaign, int levelIndex)
	{
		throw new NotImplementedException();
	}

	public static int GetLevelScores(Campaign campaign, int levelIndex)
	{
		throw new NotImplementedException();
	}

	public static int GetKeys(Campaign campaign, int levelIndex)
	{
		throw new NotImplementedException();
	}

	public static int GetStars(Campaign campaign, int levelIndex, int scores)
	{
		throw new NotImplementedException();
	}

	public static int GetTotalStars()
	{
		throw new NotImplementedException();
	}

	public static int GetTotalCompletedLevelsCount(ProgressAbstract progress)
	{
		throw new NotImplementedException();
	}

	public static List<Requirement> GetRequirements(Campaign campaign, int levelIndex)
	{
		throw new NotImplementedException();
	}

	public static bool IsLevelCompleted(CampaignLevelIndex level)
	{
		throw new NotImplementedException();
	}

	public static bool IsLevelCompleted(LevelConfigAbstract level)
	{
		throw new NotImplementedException();
	}

	public static bool IsLevelCurrent(LevelConfigAbstract level)
	{
		throw new NotImplementedException();
	}

	public static bool IsLevelUnlocked(LevelConfigAbstract level)
	{
		throw new NotImplementedException();
	}

	public static bool IsLevelWithRequirements(LevelConfigAbstract level)
	{
		throw new NotImplementedException();
	}
}
