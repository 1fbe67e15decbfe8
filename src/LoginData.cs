/// <summary>
/// Wraps the LoginToken given to its constructor in a public field.
/// </summary>
public class LoginData
{
	public LoginToken loginToken;

	public LoginData(LoginToken loginToken)
	{
		this.loginToken = loginToken;
	}
}
