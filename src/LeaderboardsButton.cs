using System;

public static class LeaderboardsButton
{
	public static void SyncInstance()
	{
		throw new NotImplementedException();
	}
}
