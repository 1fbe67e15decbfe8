using System;

public static class Integration
{
	public static bool ConvertRubiesToGold(GoldPack pack)
	{
		throw new NotImplementedException();
	}

	public static bool EnabledLeaderboards()
	{
		throw new NotImplementedException();
	}

	public static bool FastRefillActive()
	{
		throw new NotImplementedException();
	}

	public static void OnAuthorizationSuccessSaveReady()
	{
		throw new NotImplementedException();
	}

	public static void ShowLeaderboard(Campaign campaign, int levelIndex)
	{
		throw new NotImplementedException();
	}

	public static void SwitchPaymentSystem(PartnerKind kind)
	{
		throw new NotImplementedException();
	}
}
