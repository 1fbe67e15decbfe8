/// <summary>
/// Tutorial action ids in bands: 1 to 5, 10 to 18, boosters from 25 to 31 with 27 unused, then 40
/// and 41.
/// </summary>
public enum TutorialActionKind
{
	None,

	CurrentBoard,
	Deck,
	Stash,
	AdditionalJoker,
	Top,

	Lians = 10,
	Gold,
	Blue,
	Mummy,
	Leafs,
	Key,
	Lock,
	Green,
	Rotate,

	// - self defined board card = last
	BoosterJoker = 25,
	BoosterRemoveAllMummy,
	BoosterLians = 28,
	BoosterOpenAllLocks,
	BoosterRemoveAllLeafs,
	BoosterShowAllBoardCards,

	TaskCardsInRow = 40,

	BoosterTutorial = 41,
}
