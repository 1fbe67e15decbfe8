using System;

public static class GooglePlus
{
	public static string GetLeaderboardName(int index, string campaign)
	{
		throw new NotImplementedException();
	}
}
