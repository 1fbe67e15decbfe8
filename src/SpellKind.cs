/// <summary>
/// Spell ids in two numbered bands, starting at 100 and 200.
/// </summary>
public enum SpellKind
{
	None = 0,
	TimeFreeze = 100,
	Shuffle,
	Joker,
	Mega,
	Killer,
	AddMoves,
	AddTime,

	RemoveAllMummy = 200,
	ShowNextDeckCard,
	ShowAllBoardCards,
	RemoveAllLians,
	OpenAllLocks,
	RemoveAllLeafs,
}
