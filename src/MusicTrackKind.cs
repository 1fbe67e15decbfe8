/// <summary>
/// Music track slots for menu, in-game, final screen, map and Starring.
/// </summary>
public enum MusicTrackKind
{
	None,
	MainMenu,
	InGame,
	FinalScreen,
	Map,
	Starring,
}
