/// <summary>
/// Four campaign colour modes, with Default as the zero value.
/// </summary>
public enum CampaignColorKind
{
	Default,
	Shadow,
	Static,
	Reversed,
}
