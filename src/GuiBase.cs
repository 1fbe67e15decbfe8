using UnityEngine;

public static class GuiBase
{
	private const float DesignHeight = 768f;

	public static ScreenManager screenManager = new ScreenManager();
	public static float resizeKoef = 1f;

	private static GameObject uiRoot;

	public static void CheckOrAddUIRoot()
	{
		if (uiRoot == null)
		{
			uiRoot = new GameObject("UI Root");
		}
	}

	public static void ShowPopup(PopupKind kind)
	{
		switch (kind)
		{
			case PopupKind.BuyScreenNew:
				BuyScreenNew.ShowPopup();
				break;
			default:
				Debug.LogError("Failed to show popup: " + kind);
				break;
		}
	}

	/// <summary>
	/// An open level loads the game; a level whose requirements are met is unlocked first; any other
	/// level shows what it still needs and is tried again once that popup rechecks it.
	/// </summary>
	public static void TryShowDifficultySelectorPopup(CampaignLevelIndex level, bool forced)
	{
		LevelConfigAbstract levelConfig = The.campaigns.GetLevelByIndex(level.campaign, level.levelIndex, true);
		UnlockState unlockState = ProgressLogic.GetLevelUnlockState(levelConfig);
		if (unlockState == UnlockState.RequirementsMet)
		{
			Debug.Log("Requirements met, unlocking " + level);
			The.progress.GetCampaignProgress(level.campaign).UnlockLevel(level.levelIndex);
			Prefs.SaveProgress();
			unlockState = UnlockState.RequirementsMetUnlocked;
		}

		if (unlockState == UnlockState.Unlocked || unlockState == UnlockState.RequirementsMetUnlocked)
		{
			The.scenesLogic.LoadGame(levelConfig);
		}
		else
		{
			LevelUnlockPopup.ShowPopup(levelConfig, delegate { TryShowDifficultySelectorPopup(level, forced); }, null, forced);
		}
	}

	public static void UpdateResizeKoef()
	{
		resizeKoef = screenManager.height / DesignHeight;
	}

	/// <summary>
	/// The shown popups that count rubies and friends (the unlock popups) refresh or close.
	/// </summary>
	public static void UpdateResourceListeners(ResourceType type, string reason)
	{
		if (!IngamePopup.PopupsShown())
		{
			return;
		}
		foreach (IngamePopup popup in IngamePopup.shownPopups.ToArray())
		{
			popup.gameObject.SendMessage("UpdateRubiesAndFriends");
		}
	}
}
