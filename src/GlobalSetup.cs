using UnityEngine;

public static class GlobalSetup
{
	/// <summary>
	/// The config without Prepare: The.partnerSetup's constructor reads it while The is being set
	/// up, before The.config's Prepare may read The.partnerSetup.
	/// </summary>
	public static ProjectConfig projectConfig = (Resources.Load("ProjectConfig") as GameObject).GetComponent<ProjectConfig>();
	public static string gameId = projectConfig.gameId;
	public static string deviceID = SystemInfo.deviceUniqueIdentifier;
	public static int InviteOnceInDays = 7;
}
