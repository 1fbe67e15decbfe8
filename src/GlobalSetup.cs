public static class GlobalSetup
{
	public static string deviceID;
	public static string gameId;
	public static int InviteOnceInDays;
	public static ProjectConfig projectConfig;
}
