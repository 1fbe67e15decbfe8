/// <summary>
/// Quality tiers: three mobile ones, then Simple through Fantastic.
/// </summary>
public enum Quality
{
	LegacyMobile,
	CommonMobile,
	TopMobile,
	Simple,
	Good,
	Beautiful,
	Fantastic,
}
