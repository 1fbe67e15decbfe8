/// <summary>
/// Google Play leaderboards named in the project config (leaderboardsGooglePlay), for levels the
/// leaderboards map leaves out.
/// </summary>
public static class GooglePlus
{
	/// <summary>
	/// Keyed as the map is ("LEAD_" + campaign in upper case + index); empty when not named.
	/// </summary>
	public static string GetLeaderboardName(int index, string campaign)
	{
		string name;
		if (The.config.leaderboardsGooglePlayDict.TryGetValue("LEAD_" + campaign.ToUpper() + index, out name))
		{
			return name;
		}
		return string.Empty;
	}
}
