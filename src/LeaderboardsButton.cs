using UnityEngine;

/// <summary>
/// Opens the leaderboard of the player's furthest level; shown while leaderboards are enabled.
/// </summary>
public class LeaderboardsButton : MonoBehaviour
{
	private static LeaderboardsButton instance;

	void Awake()
	{
		instance = this;
	}

	void Start()
	{
		SyncInstance();
	}

	void OnDestroy()
	{
		instance = null;
	}

	public static void SyncInstance()
	{
		if (instance != null)
		{
			NGUITools.SetActiveSelf(instance.gameObject, Integration.EnabledLeaderboards());
		}
	}

	void OnClick()
	{
		CampaignLevelIndex level = ProgressLogic.GetMaxUnlockedLevelAndCampaign();
		Integration.ShowLeaderboard(level.campaign, level.levelIndex);
	}
}
