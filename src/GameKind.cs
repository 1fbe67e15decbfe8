/// <summary>
/// Game kinds Dev, Campaign, Editor and RandomServerLevel; Dev is zero.
/// </summary>
public enum GameKind
{
	Dev,
	Campaign,
	Editor,
	RandomServerLevel,
}
