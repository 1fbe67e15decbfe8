/// <summary>
/// Twelve campaign identifiers follow None, which holds the default zero value.
/// </summary>
public enum Campaign
{
	None,
	FirstCampaign,
	SecondCampaign,
	ThirdCampaign,
	FourthCampaign,
	FifthCampaign,
	SixthCampaign,
	SeventhCampaign,
	EighthCampaign,
	NinthCampaign,
	TenthCampaign,
	EleventhCampaign,
	TwelveCampaign,
}
