/// <summary>
/// Statistics finish states covering pre-lose, campaign and skirmish outcomes.
/// </summary>
public enum StatisticsFinishState
{
	PreLose,
	WinCampaign,
	WinSkirmish,
	LoseCampaign,
	WinOrLoseSkirmish,
}
