using UnityEngine;

/// <summary>
/// What the game asks of the current payment service and the player's wealth.
/// </summary>
public static class Integration
{
	/// <summary>
	/// Takes the pack's rubies and adds its gold; false, changing nothing, when rubies are short.
	/// </summary>
	public static bool ConvertRubiesToGold(GoldPack pack)
	{
		GoldPackConfig rate = The.rubySetup.GetGoldExchangeRate(pack);
		Progress progress = (Progress)The.progress;
		if (progress.rubies < rate.Ruby)
		{
			Debug.Log("Not enough rubies for " + pack + ": " + progress.rubies + " < " + rate.Ruby);
			return false;
		}
		progress.rubies -= rate.Ruby;
		progress.gold += rate.Gold;
		Debug.Log("Converted " + rate.Ruby + " rubies to " + rate.Gold + " gold");
		Prefs.SaveProgress();
		IntegrationCallbacks.OnRubiesChanged();
		return true;
	}

	/// <summary>
	/// The partner's leaderboards, or the platform's once the player is signed in there.
	/// </summary>
	public static bool EnabledLeaderboards()
	{
		return The.paymentService.EnabledLeaderboards() || LeaderboardAchievementService.IsAuthenticated();
	}

	/// <summary>
	/// Fast refill comes with a FAST_REFILL special event from the server; this game receives no
	/// special events.
	/// </summary>
	public static bool FastRefillActive()
	{
		return false;
	}

	public static void OnAuthorizationSuccessSaveReady()
	{
		Debug.Log("Authorized, save data ready");
	}

	public static void ShowLeaderboard(Campaign campaign, int levelIndex)
	{
		if (LeaderboardAchievementService.IsAuthenticated())
		{
			LeaderboardAchievementService.ShowLeaderboard(campaign.ToString(), levelIndex);
		}
		else
		{
			The.paymentService.ShowLeaderboard(campaign, levelIndex);
		}
	}

	/// <summary>
	/// Replaces the payment service by one that logs in through the partner, and authorizes again.
	/// </summary>
	public static void SwitchPaymentSystem(PartnerKind kind)
	{
		Debug.Log("Switching payment system to " + kind);
		StartPaymentService(kind);
	}

	/// <summary>
	/// The Nopay service (the partner of this desktop player) on an object kept through scene
	/// loads, logging in through the given partner, in place of the current one and its
	/// authorization; it starts its own.
	/// </summary>
	internal static void StartPaymentService(PartnerKind loginPartner)
	{
		if (The.paymentService != null)
		{
			Object.Destroy(The.paymentService.gameObject);
		}
		Auth.Clear();
		GameObject go = new GameObject("PaymentService");
		Object.DontDestroyOnLoad(go);
		NopayPaymentService service = go.AddComponent<NopayPaymentService>();
		service.loginPartner = loginPartner;
		The.paymentService = service;
		service.Init(GlobalSetup.deviceID);
		service.Auth(GlobalSetup.deviceID);
	}
}
