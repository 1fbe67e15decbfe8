using UnityEngine;

/// <summary>
/// Opens the platform's achievements; shown while the player is signed in there.
/// </summary>
public class AchievementsButton : MonoBehaviour
{
	private static AchievementsButton instance;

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
			NGUITools.SetActiveSelf(instance.gameObject, LeaderboardAchievementService.IsAuthenticated());
		}
	}

	void OnClick()
	{
		LeaderboardAchievementService.ShowUI();
	}
}
