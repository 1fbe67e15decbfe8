using System.Collections.Generic;
using UnityEngine;

public static class ProgressLogic
{
	/// <summary>
	/// A campaign is open once its first level is (the first campaign always is); a locked campaign
	/// with requirements is met or not met by them.
	/// </summary>
	public static UnlockState GetCampaignUnlockState(Campaign campaign)
	{
		CampaignConfig config = The.campaignSetup.GetCampaign(campaign);
		bool withRequirements = !config.campaignRequirements.IsEmpty();
		if (The.campaignSetup.IsUnlockedByDefault(config) || The.progress.GetCampaignProgress(campaign).IsLevelUnlocked(1))
		{
			return withRequirements ? UnlockState.RequirementsMetUnlocked : UnlockState.Unlocked;
		}
		if (!withRequirements)
		{
			return UnlockState.Locked;
		}
		return config.campaignRequirements.Fits(campaign) ? UnlockState.RequirementsMet : UnlockState.RequirementsNotMet;
	}

	/// <summary>
	/// A level without requirements is unlocked or locked. A level with requirements that is not
	/// unlocked yet is locked until the level before it is completed, then met or not met.
	/// </summary>
	public static UnlockState GetLevelUnlockState(LevelConfigAbstract level)
	{
		bool unlocked = IsLevelUnlocked(level);
		if (!IsLevelWithRequirements(level))
		{
			return unlocked ? UnlockState.Unlocked : UnlockState.Locked;
		}
		if (unlocked)
		{
			return UnlockState.RequirementsMetUnlocked;
		}
		CampaignLevelIndex prevLevel = CampaignLevelIndex.GetPrevLevelIndex(level);
		if (prevLevel != null && !IsLevelCompleted(prevLevel))
		{
			return UnlockState.Locked;
		}
		return level.requirements.Fits(level) ? UnlockState.RequirementsMet : UnlockState.RequirementsNotMet;
	}

	/// <summary>
	/// The last unlocked level in level number order; null when none is.
	/// </summary>
	public static CampaignLevelIndex GetMaxUnlockedLevelAndCampaign()
	{
		CampaignLevelIndex result = null;
		foreach (Campaign campaign in System.Enum.GetValues(typeof(Campaign)))
		{
			CampaignProgress campaignProgress;
			if (!The.campaignSetup.HasCampaign(campaign) || !The.progress.ProgressByCampaign.TryGetValue(campaign, out campaignProgress))
			{
				continue;
			}
			int count = The.campaigns.GetLevelCount(campaign);
			for (int index = 1; index <= count; index++)
			{
				if (campaignProgress.IsLevelUnlocked(index))
				{
					result = CampaignLevelIndex.ConstructCorrectLevelIndex(campaign, index);
				}
			}
		}
		return result;
	}

	/// <summary>
	/// Null when the level has no saved result.
	/// </summary>
	public static LevelProgress GetLevelProgress(Campaign campaign, int levelIndex)
	{
		CampaignProgress campaignProgress;
		LevelProgress levelProgress;
		if (The.progress.ProgressByCampaign.TryGetValue(campaign, out campaignProgress)
			&& campaignProgress.levelProgress.TryGetValue(levelIndex, out levelProgress))
		{
			return levelProgress;
		}
		return null;
	}

	public static int GetLevelScores(Campaign campaign, int levelIndex)
	{
		LevelProgress levelProgress = GetLevelProgress(campaign, levelIndex);
		return levelProgress != null ? levelProgress.MaxScores : 0;
	}

	/// <summary>
	/// Keys friends gave for opening the level, kept in the prefs.
	/// </summary>
	public static int GetKeys(Campaign campaign, int levelIndex)
	{
		return PlayerPrefs.GetInt(PrefsKind.FriendsKeys + "_" + campaign + "_" + levelIndex);
	}

	/// <summary>
	/// One star for each of the level's thresholds that the scores reach.
	/// </summary>
	public static int GetStars(Campaign campaign, int levelIndex, int scores)
	{
		LevelConfigAbstract level = The.campaigns.GetLevelByIndex(campaign, levelIndex, true);
		int stars = 0;
		while (stars < 3 && scores >= level.GetNeededScoreFor(stars + 1))
		{
			stars++;
		}
		return stars;
	}

	/// <summary>
	/// Stars of every level plus the bonus stars.
	/// </summary>
	public static int GetTotalStars()
	{
		int total = The.progress.bonusStars;
		foreach (KeyValuePair<Campaign, CampaignProgress> campaign in The.progress.ProgressByCampaign)
		{
			foreach (KeyValuePair<int, LevelProgress> level in campaign.Value.levelProgress)
			{
				total += level.Value.stars;
			}
		}
		return total;
	}

	public static int GetTotalCompletedLevelsCount(ProgressAbstract progress)
	{
		int count = 0;
		foreach (KeyValuePair<Campaign, CampaignProgress> campaign in progress.ProgressByCampaign)
		{
			foreach (KeyValuePair<int, LevelProgress> level in campaign.Value.levelProgress)
			{
				if (level.Value.state == LevelStatus.Completed)
				{
					count++;
				}
			}
		}
		return count;
	}

	/// <summary>
	/// One requirement for each kind the level sets; empty for a level that does not exist.
	/// </summary>
	public static List<Requirement> GetRequirements(Campaign campaign, int levelIndex)
	{
		var result = new List<Requirement>();
		LevelConfigAbstract level = The.campaigns.GetLevelByIndex(campaign, levelIndex, true);
		if (level == null)
		{
			return result;
		}
		LevelRequirements requirements = level.requirements;
		if (requirements.IsTime())
		{
			result.Add(new Requirement(LevelRequirementType.Time, requirements.hours));
		}
		if (requirements.IsRuby())
		{
			result.Add(new Requirement(LevelRequirementType.Ruby, requirements.GetRuby()));
		}
		if (requirements.IsKeys())
		{
			result.Add(new Requirement(LevelRequirementType.Keys, requirements.GetKeys()));
		}
		if (requirements.IsStars())
		{
			result.Add(new Requirement(LevelRequirementType.Stars, requirements.GetStars()));
		}
		return result;
	}

	public static bool IsLevelCompleted(CampaignLevelIndex level)
	{
		LevelProgress levelProgress = GetLevelProgress(level.campaign, level.levelIndex);
		return levelProgress != null && levelProgress.state == LevelStatus.Completed;
	}

	public static bool IsLevelCompleted(LevelConfigAbstract level)
	{
		return IsLevelCompleted(CampaignLevelIndex.ConvertLevelConfig(level));
	}

	/// <summary>
	/// The level the player is at: not completed, with the level before it completed.
	/// </summary>
	public static bool IsLevelCurrent(LevelConfigAbstract level)
	{
		if (IsLevelCompleted(level))
		{
			return false;
		}
		CampaignLevelIndex prevLevel = CampaignLevelIndex.GetPrevLevelIndex(level);
		return prevLevel == null || IsLevelCompleted(prevLevel);
	}

	public static bool IsLevelUnlocked(LevelConfigAbstract level)
	{
		return The.progress.GetCampaignProgress(level.Campaign).IsLevelUnlocked(level.Index);
	}

	public static bool IsLevelWithRequirements(LevelConfigAbstract level)
	{
		return !level.requirements.IsEmpty();
	}
}
