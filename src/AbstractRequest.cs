/// <summary>
/// A request to the lobby server: posted to the server address plus url with Serialize() as its
/// body; Server.WrapRequest adds the player's login token.
/// </summary>
public abstract class AbstractRequest
{
	public string loginToken;

	public abstract string url { get; }

	public virtual string Serialize()
	{
		return string.Empty;
	}
}
