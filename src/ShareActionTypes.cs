/// <summary>
/// Shareable action kinds, from bonuses and unlocks to purchases, level ups and wins.
/// </summary>
public enum ShareActionTypes
{
	BonusDaily,
	BonusReferral,
	BonusPerDay,
	BonusOneTime,
	BonusVip,
	CollectArtifact,
	UnlockMonster,
	UnlockSpell,
	UnlockBuilding,
	UpgradeMonster,
	UpgradeSpell,
	UpgradeBuilding,
	BuyItem,
	BuyVip,
	LevelUp,
	Win,
	BuyNoAds
}
