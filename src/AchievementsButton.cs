using System;

public static class AchievementsButton
{
	public static void SyncInstance()
	{
		throw new NotImplementedException();
	}
}
