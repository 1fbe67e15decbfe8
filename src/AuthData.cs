/// <summary>
/// Wraps a login token that is passed to its constructor.
/// </summary>
public class AuthData
{
	public string loginToken;

	public AuthData(string loginToken)
	{
		this.loginToken = loginToken;
	}
}
