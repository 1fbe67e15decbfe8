/// <summary>
/// Tutorial ids: None is 0, and the rest run consecutively from HowToPlay at 51 to AfterJoker at
/// 75.
/// </summary>
public enum TutorialKind
{
	None,

	HowToPlay = 51,
	CardDrop,
	CardDeck,
	GoldCard,
	CardBox,
	Joker,
	Mummy,
	MummyUse,
	AdditionalJoker,
	BlueCard,
	Lians,
	LiansUse,
	Locks,
	LocksUse,
	FalingLeafs,
	LiansSecondColor,
	LiansSecondColorUse,
	ShuffleCards,
	BoosterJoker,
	BoosterRemoveAllMummy,
	BoosterLians,
	BoosterOpenAllLocks,
	BoosterRemoveAllLeafs,
	CardsInARowStreak,

	AfterJoker,//no UI
}
