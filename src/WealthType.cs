/// <summary>
/// Wealth kinds used as PlayerWealth keys, with RUBIES at zero.
/// </summary>
public enum WealthType 
{
	RUBIES,
	PREMIUM_ACCOUNT,
	LIVES,
	BONUS_RUBIES,
	NO_ADS,
	UNLIMITED_LIVES
}
