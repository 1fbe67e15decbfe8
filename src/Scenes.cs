/// <summary>
/// Scene ids for the loader, menu, game, twelve world maps, editor and Starring.
/// </summary>
public enum Scenes
{
	Loader,
	Menu,
	Game,
	WorldMap,
	WorldMap2,
	WorldMap3,
	WorldMap4,
	WorldMap5,
	WorldMap6,
	WorldMap7,
	WorldMap8,
	WorldMap9,
	WorldMap10,
	WorldMap11,
	WorldMap12,
	Editor,
	Starring,
}
