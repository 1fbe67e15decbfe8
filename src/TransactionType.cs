/// <summary>
/// Transaction reasons passed to PlayerWealth consume and local-add calls, with ConvertRubies
/// first.
/// </summary>
public enum TransactionType
{
	ConvertRubies,
	PurchaseStars,
	PurchaseLives,
	PurchasePremium,
	PurchaseRubies,
	SpendLife,
	ReturnLife,
	LifeIncomeByTimer,
	LifeGift,
	ConvertRubiesWithBonus,
	RollbackRubies,
	BonusIncome,
	Cheats,
	ConvertRubiesToKeys,
	AdminRubies,

}
