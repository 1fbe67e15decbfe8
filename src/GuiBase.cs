using UnityEngine;

public static class GuiBase
{
	private const float DesignHeight = 768f;
	private const float SpecialOfferSeconds = 30f;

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
			case PopupKind.CampaignUnlockPopup:
				CampaignLevelIndex maxLevel = ProgressLogic.GetMaxUnlockedLevelAndCampaign();
				CampaignUnlockPopup.ShowPopup(maxLevel != null ? maxLevel.campaign : Campaign.FirstCampaign, null, null, true);
				break;
			case PopupKind.BuyGoldBigScreenNew:
				BuyGoldBigScreenNew.ShowPopup();
				break;
			case PopupKind.LoginPopup:
				LoginPopup.ShowPopup(null);
				break;
			case PopupKind.GiftSentPopup:
				GiftSentPopup.ShowPopup(null);
				break;
			case PopupKind.MultipleGiftSentPopup:
				MultipleGiftSentPopup.ShowPopup(null);
				break;
			case PopupKind.BuyScreenNew:
				BuyScreenNew.ShowPopup();
				break;
			case PopupKind.InviteFriendsPopup:
				InviteFriendsPopup.ShowPopup();
				break;
			case PopupKind.PopupBlockedPopup:
				PopupBlockedPopup.ShowPopup(Application.platform.ToString());
				break;
			case PopupKind.ReportBugPopup:
				ReportBugPopup.ShowPopup();
				break;
			case PopupKind.SmallItemPopup:
				SmallItemPopup.ShowPopup(IconsHelper.Get(Icons.Ruby, IconSize.Normal), Localization.Get("RubiesHeader"),
					string.Format(Localization.Get("RubiesDescr"), Wealth.Get(WealthType.RUBIES)),
					Localization.Get("BuyRubies"), delegate { BuyScreenNew.ShowPopup(); });
				break;
			case PopupKind.WaitingForSharePopup:
				PrefabLibrary.GetPreloadedPopup(typeof(WaitingForSharePopup)).StartAnimation();
				break;
			case PopupKind.SpecialOfferPopup:
				float offerEnd = Time.time + SpecialOfferSeconds;
				SpecialOfferPopup.ShowPopup(new Texture2D(256, 256), delegate { Payments.Purchase(PurchaseKind.limited_offer_n1); },
					delegate { return offerEnd - Time.time; });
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
