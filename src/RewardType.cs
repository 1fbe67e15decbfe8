/// <summary>
/// Reward categories from rubies and gold to boosters, with RUBIES at zero.
/// </summary>
public enum RewardType
{
	RUBIES,
	GOLD,
	ITEM,
	LIFE,
	STARS,
	UNLIMITED_LIVES,
	BOOSTER
}
