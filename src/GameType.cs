/// <summary>
/// Game types after None, from Dev and Skirmish to Network and AfterNetwork.
/// </summary>
public enum GameType
{
	None,
	Dev,
	Skirmish,
	Campaign,
	Network,
	AfterNetwork,
}
