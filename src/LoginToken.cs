using Boomlagoon.JSON;

/// <summary>
/// The server's answer to an AuthRequest: the token later requests carry and the player's id.
/// </summary>
public class LoginToken
{
	public string loginToken;
	public string userId;

	public static LoginToken Deserialize(string s)
	{
		return DeserializeJson(JSONObject.Parse(s));
	}

	public static LoginToken DeserializeJson(JSONObject source)
	{
		if (source == null)
		{
			return null;
		}
		return new LoginToken
		{
			loginToken = source.GetString("loginToken"),
			userId = source.GetString("userId")
		};
	}
}
