/// <summary>
/// Resource categories returned by resource listeners, with Ruby first at zero.
/// </summary>
public enum ResourceType
{
	Ruby,
	Life,
	PremiumAccount,
	Gift,
	Star,
	Gold,
	Friends,
	Campaigns,
	Mail
}
