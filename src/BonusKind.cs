/// <summary>
/// Declares bonus kinds and a separate BonusType enum of bonus categories.
/// </summary>
public enum BonusKind
{
	VipBonusRubies,
	ChainedBonus,
	RegistrationBonus,

	Event10,
	Event20,
	Event40,

	TestEvent1,
	TestEvent2,
	TestEvent3,
	TestEvent4,
}


public enum BonusType
{
	PER_DAY,
	PER_DAY_CHAINED,
	ONE_TIME,
	REFERRAL,
	VIP
}
